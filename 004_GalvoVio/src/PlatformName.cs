namespace GalvoVio
{

/// <summary>
/// The platform a build runs on; saved as its int with each purchase.
/// </summary>
public enum PlatformName
{
	Android,
	IOS,
	PC,
	Switch,
	PS4,
}
}
