namespace GalvoVio
{

/// <summary>
/// Store pages the game links to.
/// </summary>
public static class ExternalLinks
{
	public static string MobileStore = "https://store.example/android";
	public static string IPhoneApp = "https://store.example/ios";
}
}
