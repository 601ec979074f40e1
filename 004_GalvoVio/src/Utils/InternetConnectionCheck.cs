using System.Net.NetworkInformation;

namespace GalvoVio.Utils
{

/// <summary>
/// Whether the device has a working network connection.
/// </summary>
public static class InternetConnectionCheck
{
	/// <summary>
	/// On Android the check goes through the activity's connectivity service; here the check asks
	/// the machine's network interfaces, so the activity is not kept.
	/// </summary>
	public static void Init(Android.Content.Context context)
	{
	}

	public static bool IsConnectedToInternet()
	{
		return NetworkInterface.GetIsNetworkAvailable();
	}
}
}
