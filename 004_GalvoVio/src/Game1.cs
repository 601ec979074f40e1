using Microsoft.Xna.Framework;

namespace GalvoVio
{

/// <summary>
/// The real size in pixels of the screen (or split-screen view) being drawn to.
/// </summary>
public static class Game1
{
	public static Vector2 ScreenResolution = new Vector2(1024, 768);
}

}
