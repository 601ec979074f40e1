using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;

namespace DecksAndDungeons.AuctionHouse.AuctionView
{
    class ScanLines
    {

        internal static Vector3 MonitorBlack = new Vector3(0.3f, 0.3f, 0.3f);
        GameObject SLine;
        GameObject WhiteLine;

        Vector2 VScale;
        Vector2 VScaleGlow;

        float OffsetY;
        public ScanLines()
        {
            SLine = new GameObject();
            SLine.DrawRect = Game1.WhitePixelRect;
            SLine.SetDrawOriginToPoint(DrawOriginPosition.Left);
            SLine.SetAllColours(MonitorBlack);
            VScale = new Vector2(1024f, 2f);
            VScaleGlow = new Vector2(1024f, 4);
            SLine.SetAlpha(0.5f);


            WhiteLine = new GameObject(SLine);
            WhiteLine.SetAllColours(1, 1, 1);
        }


        public void UpdateScanLines(float DeltaTime)
        {
            // Moves 0.2 of a spacing per unit of DeltaTime and wraps back into the range 0 to 1. A
            // full cycle takes 5 units, and the lines at fraction 1 and 0 look the same, so the
            // wrap is seamless.
            OffsetY += DeltaTime * 0.2f;
            while (OffsetY > 1)
            {
                OffsetY--;
            }
        }

        public void DrawScanLines(Vector2 Offset)
        {
            float height = 20;
            // 768 / 20 = 38.4, rounded up to 39 lines, so the last line still covers the bottom
            // edge.
            float Amount = ((int)Math.Ceiling(1024 * 0.75f / height));
            for (int i = 0; i < Amount; i++)
            {
                SLine.Draw(AssetContainer.spriteBatch, AssetContainer.SpriteSheet, Offset + new Vector2(0, i * height + OffsetY * height), VScale);
            }
        }
    }
}
