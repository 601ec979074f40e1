using System.Runtime.InteropServices;

namespace GalvoVio
{

/// <summary>
/// Describes the device the game runs on, for reports.
/// </summary>
public static class DeviceInfo
{
	public static string GetDeviceInfo()
	{
		return RuntimeInformation.OSDescription + " " + RuntimeInformation.OSArchitecture;
	}
}
}
