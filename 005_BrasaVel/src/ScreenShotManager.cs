/*
 * A caller sets ScreenShotRequested; once the frame is drawn, UpdatescreenshotstatusAfterBaseDraw
 * copies the back buffer into ScreenShot with its size and clears the request, so each request
 * yields one capture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BrasaVel
{
    /// <summary>
    /// Takes a requested screenshot from the back buffer once the frame has been drawn.
    /// </summary>
    public class ScreenShotManager
    {
        public bool ScreenShotRequested = false;
        public Color[] ScreenShot;
        public int ScreenShotWidth;
        public int ScreenShotHeight;

        public void UpdatescreenshotstatusAfterBaseDraw(GraphicsDevice graphicsDevice)
        {
            if (!ScreenShotRequested)
            {
                return;
            }
            ScreenShotWidth = graphicsDevice.PresentationParameters.BackBufferWidth;
            ScreenShotHeight = graphicsDevice.PresentationParameters.BackBufferHeight;
            // One Color per pixel, row by row: a 1920 by 1080 buffer gives 2,073,600 entries.
            ScreenShot = new Color[ScreenShotWidth * ScreenShotHeight];
            graphicsDevice.GetBackBufferData(ScreenShot);
            ScreenShotRequested = false;
        }
    }
}
