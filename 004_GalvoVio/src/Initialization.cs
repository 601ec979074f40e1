using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{

/// <summary>
/// Start-up of the engine's rendering: the back buffer is the reference screen, stretched to the real
/// screen, and the real screen size is read back into Game1.ScreenResolution.
/// </summary>
public static class Initialization
{
	static GameWindow window;

	public static void InitializeGalvoVio(GraphicsDevice graphicsdevice)
	{
		Rendering.SplitScreenControler.viewports = new List<Viewport>() { graphicsdevice.Viewport };
	}

	public static void InitializeGalvovioRendering(GraphicsDeviceManager graphics, GameWindow _window)
	{
		window = _window;
		graphics.PreferredBackBufferWidth = (int)Galvovio.ReferenceScreenRes.X;
		graphics.PreferredBackBufferHeight = (int)Galvovio.ReferenceScreenRes.Y;
		graphics.ApplyChanges();
		Rendering.SplitScreenControler.viewports = new List<Viewport>() { graphics.GraphicsDevice.Viewport };
	}

	/// <summary>
	/// Reads the size of the window (the real screen) into Game1.ScreenResolution.
	/// </summary>
	public static void GetScreenResolution(GraphicsDevice graphicsdevice)
	{
		Rectangle bounds = window != null ? window.ClientBounds : graphicsdevice.Viewport.Bounds;
		if (bounds.Width > 0 && bounds.Height > 0)
		{
			Game1.ScreenResolution = new Vector2(bounds.Width, bounds.Height);
		}
	}
}

}
