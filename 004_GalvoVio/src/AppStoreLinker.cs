using System.Diagnostics;

namespace GalvoVio
{

/// <summary>
/// Opens web and store links in the system's browser.
/// </summary>
public static class AppStoreLinker
{
	public static void LaunchBrowser(string URL)
	{
		Process.Start(new ProcessStartInfo(URL) { UseShellExecute = true });
	}

	/// <summary>
	/// Opens a store page. Both callers ask for the review part of the page, which a browser shows
	/// on the same page.
	/// </summary>
	public static void OpenAppStore(string StoreLink, bool ToReview)
	{
		LaunchBrowser(StoreLink);
	}
}
}
