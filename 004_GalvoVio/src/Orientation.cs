namespace GalvoVio
{

/// <summary>
/// Which way up the screen is laid out.
/// </summary>
public static class Orientation
{
	public static bool IsLandscape = true;

	/// <summary>
	/// Set when the screen size changed, so layouts are redone on the next frame.
	/// </summary>
	public static bool RotationFlipPending;

	public static void SetRotationToFlipNextFrame()
	{
		RotationFlipPending = true;
	}
}
}
