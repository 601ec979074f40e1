/*
 * Draws eleven horizontal lines spaced evenly up a bar and fades them in one after another.
 * UpdateBarLines raises a shared counter by DeltaTime × 10 until it passes 12, and DrawBarLines
 * shows line i once that counter exceeds i.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.CaptureEvent
{
    internal class BarLines
    {
        GameObject obj;
        float AlphaValy;
        Vector2 VSCALE;
        public BarLines()
        {
            obj = new GameObject();
            obj.DrawRect = Game1.WhitePixelRect;
            obj.SetDrawOriginToCentre();

            VSCALE = new Vector2(80, 3f);
        }

        public void UpdateBarLines(float DeltaTime)
        {
            if (AlphaValy < 12)
            {
                AlphaValy += DeltaTime * 10;

            }
        }

        public void DrawBarLines(float BottonOfBar, float BarLength)
        {
            BottonOfBar -= 4.5f;

            BarLength -= 9f;


            for (int i = 0; i < 11; i++)
            {
                if (AlphaValy > i)
                {
                    obj.fAlpha = System.Math.Min(1f, AlphaValy - i);
                    VSCALE.X = 220;
                    obj.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, new Vector2(512, BottonOfBar) + new Vector2(0, BarLength * -0.1f * i), VSCALE, 0.3f);
                }
            }
        }
    }
}
