using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio.Rendering
{

/// <summary>
/// The views the game is drawn into each frame; one view covering the whole screen unless split.
/// </summary>
public static class SplitScreenControler
{
	public static List<Viewport> viewports = new List<Viewport>() { new Viewport(0, 0, 1024, 768) };
}

}
