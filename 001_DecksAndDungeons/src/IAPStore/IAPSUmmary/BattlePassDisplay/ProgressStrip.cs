/*
 * Draws a labelled progress bar for one free battle pass tier: a dark translucent frame, the tier
 * text centred over it, and a green fill on a black track below the text. All sizes and the text
 * alpha are fixed in the constructor, so the only per-frame input is the draw offset.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
namespace DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay
{
    class ProgressStrip
    {
        GameObject Frame;
        Vector2 VSCale;
        Vector2 Location;
        GameObject BarFrame;
        Vector2 BarFrameVSCale;
        GameObject Bar;
        Vector2 BarVSCale;
        float TAlpha;
        string TextToWrite;
        public ProgressStrip(float Height, bool ThisIsActive, string Descript, float Percentage)
        {
            TextToWrite = Descript;
            Frame = new GameObject();
            Frame.DrawRect = Game1.WhitePixelRect;
            Frame.SetDrawOriginToCentre();
            Frame.SetAllColours(0.2f, 0.2f, 0.2f);
            VSCale = new Vector2(750, Height);
            // Lifts the strip by half its height; Location.X is set to -175 at draw time.
            Location.Y = Height * -0.5f;
            Frame.SetDrawOriginToPoint(DrawOriginPosition.Left);

            VSCale.X = 730f;
            Frame.SetAllColours(Vector3.Zero);
            Bar = new GameObject(Frame);
            BarFrame = new GameObject(Frame);
            // The frame is 730 wide and the fill is that width times Percentage, so 0.5 gives a
            // 365-wide fill.
            BarVSCale = new Vector2(VSCale.X * Percentage, 6f);
            BarFrameVSCale = new Vector2(VSCale.X, 6);
            Bar.SetAllColours(0.3f, 1f, 0.3f);
            TAlpha = 1f;
            // Inactive tiers with progress below 0.001 draw their text at 0.3 alpha; every other
            // tier uses full alpha.
            if(ThisIsActive == false)
            {
                if(Percentage < 0.001f)
                {
                    TAlpha = 0.3f;
                }
            }
        }
        public void UpdateProgressStrip()
        {

        }
        public void DrawProgressStrip(Vector2 Offset)
        {
            Location.X = -175;
            Offset += Location;
            Frame.fAlpha = 0.3f;
            Frame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale);
            // The text centre is half the frame width to the right because the frame is drawn from
            // its left edge.
            TextFunctions.DrawJustifiedText(TextToWrite, 3f, Offset + new Vector2(VSCale.X * 0.5f, 0), Color.White, TAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            // The track and fill sit 12 times Ry below the text and share the same left point, so
            // the fill grows to the right.
            Offset.Y += 12f * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            BarFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, BarFrameVSCale);
            Bar.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, BarVSCale);
        }
    }
}
