namespace GalvoVio
{

/// <summary>
/// Whether the screen is laid out in landscape. It starts in landscape, the game's reference orientation,
/// and is worked out again from the screen size on the frame after SetRotationToFlipNextFrame.
/// </summary>
public static class Orientation
{
	public static bool IsLandscape = true;
	static bool CheckNextFrame;

	public static void SetRotationToFlipNextFrame()
	{
		CheckNextFrame = true;
	}

	internal static void UpdateOrientation()
	{
		if (CheckNextFrame)
		{
			CheckNextFrame = false;
			IsLandscape = Game1.ScreenResolution.X >= Game1.ScreenResolution.Y;
		}
	}
}

}
