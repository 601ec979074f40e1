namespace GalvoVio
{

/// <summary>
/// Which way up the screen is laid out. It starts in landscape; after SetRotationToFlipNextFrame it
/// is worked out again from the screen size when next read.
/// </summary>
public static class Orientation
{
	static bool isLandscape = true;
	static bool CheckScreenSize;

	public static bool IsLandscape
	{
		get
		{
			if (CheckScreenSize)
			{
				CheckScreenSize = false;
				isLandscape = Game1.ScreenResolution.X >= Game1.ScreenResolution.Y;
			}
			return isLandscape;
		}
		set
		{
			isLandscape = value;
		}
	}

	public static void SetRotationToFlipNextFrame()
	{
		CheckScreenSize = true;
	}
}
}
