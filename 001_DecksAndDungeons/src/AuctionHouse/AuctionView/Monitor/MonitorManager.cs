/*
 * Gives the auction view a monitor look. PreDrawMonitorManager draws a grey backdrop with
 * pointspritebatch, and DrawMonitorManager draws the scrolling scan lines with spriteBatch.
 * UpdateMonitorManager only advances the line scroll.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;

namespace DecksAndDungeons.AuctionHouse.AuctionView.Monitor
{
    class MonitorManager
    {
        ScanLines scanlines;
        GenericUI.BlackOut blackout;
        public MonitorManager()
        {
            scanlines = new ScanLines();
            blackout = new GenericUI.BlackOut(768);
            // The backdrop uses the same grey as the scan lines.
            blackout.SetAllColours(ScanLines.MonitorBlack);
        }



        public void UpdateMonitorManager(float DeltaTime)
        {

            scanlines.UpdateScanLines(DeltaTime);

        }

        public void PreDrawMonitorManager(Vector2 Offset)
        {
            blackout.DrawBlackOut(Offset, AssetContainer.pointspritebatch);
        }

        public void DrawMonitorManager(Vector2 Offset)
        {
            scanlines.DrawScanLines(Offset);
        }
    }
}
