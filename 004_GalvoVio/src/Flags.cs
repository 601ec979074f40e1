namespace GalvoVio
{

/// <summary>
/// What the build runs on. This is the Android build.
/// </summary>
public static class Flags
{
	public static PlatformName ActivePlatform = PlatformName.Android;

	public static bool PlatformIsSwitch { get { return ActivePlatform == PlatformName.Switch; } }
	public static bool PlatformIsPS4 { get { return ActivePlatform == PlatformName.PS4; } }
	public static bool PlatformIsIOS { get { return ActivePlatform == PlatformName.IOS; } }
	public static bool PlatformIsMobile { get { return ActivePlatform == PlatformName.Android || ActivePlatform == PlatformName.IOS; } }

	public static PlatformName GetActivePlatform()
	{
		return ActivePlatform;
	}

	/// <summary>
	/// Picks the orientation the reference screen resolution is laid out for.
	/// </summary>
	public static void SetPlatformOrientationForReferenceScreenRes(bool IsLandscape)
	{
		Orientation.IsLandscape = IsLandscape;
	}
}
}
