/*
 * Draws a fill meter as three rectangles sharing one parent: a grey frame, a black inner area
 * inset from it, and a coloured fill. The fill grows upward from the inner bottom edge, or
 * rightward from the left edge when the bar is rotated. UpdateVerticalBar turns a value into a
 * fraction of the maximum and eases the displayed fraction toward it. DrawVerticalBar scales the
 * fill by that eased value. Callers place the bar with Location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GenericUI
{
    class VerticalBar
    {
        GameObject Surround;
        public GameObject Middle;
        public GameObject Bar;
        public Vector2 FrameScale;
        public Vector2 MiddScale;
        float MaxEnergy;
        float Fullness;

        LerpHandler_Float lerper;
        public Vector2 Location;
        bool RotatedRight;

        public VerticalBar(float MaxFullness,Vector2 OuterScale,bool RotateToTheRight)
        {
            RotatedRight = RotateToTheRight;
            // Callers give the size as for an upright bar; rotating swaps width and height so the
            // same numbers produce a horizontal bar.
            if (RotatedRight)
            {
                float Y = OuterScale.X;
                OuterScale.X = OuterScale.Y;
                OuterScale.Y = Y;
            }



            Surround = new GameObject();
            Surround.DrawRect = Game1.WhitePixelRect;
            Surround.SetDrawOriginToCentre();
           
            Middle =new GameObject(Surround);

            Bar = new GameObject(Surround);
            Bar.SetDrawOriginToPoint(DrawOriginPosition.Bottom);

            Middle.SetAllColours(0, 0, 0);
            Surround.SetAllColours(0.3f, 0.3f, 0.3f);

            FrameScale = OuterScale;
            // The inner area is inset by 6 in total (3 on the premium PC build). For example, a 20
            // by 100 frame gives a 14 by 94 inner area.
            MiddScale =FrameScale - new Vector2(6,6);

            if (DebugFlags.IsPremiumPCVersion)
            {
                MiddScale = FrameScale - new Vector2(3, 3);
            }

            Bar.SetAllColours(0.8f, 0.75f, 0f);

            if (RotateToTheRight)
            {
                Bar.SetDrawOriginToPoint(DrawOriginPosition.Left);
                Bar.vLocation = new Vector2(MiddScale.X*-0.5f, 0);
            }
            else
            {
                // With a bottom origin, placing the fill half the inner height below centre
                // anchors it to the inner bottom edge, so scaling its height grows it upward.
                Bar.vLocation = new Vector2(0, MiddScale.Y * 0.5f);
            }


            MaxEnergy = MaxFullness;
            // The bar starts full, and the lerper starts and ends at 1 so nothing animates on the
            // first frame.
            Fullness =1;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true,1f,1f,3);
        }
        public void ForceFullness(float ContentsValue)
        {
            // Start and target are both set to the new fraction, so the bar jumps there with no
            // easing. For example, 30 out of a maximum of 60 shows half full at once.
            Fullness = ContentsValue / MaxEnergy;
            lerper.SetLerp(true, Fullness, Fullness, 3, true);
        }
        public void UpdateVerticalBar(Player player, float DeltaTime, float ContentsValue)
        {
            Fullness = ContentsValue / MaxEnergy;
            // The lerp is only restarted when the target changes. An unchanged value lets a
            // running ease finish instead of restarting it every frame.
            if (lerper.TargetValue != Fullness)
            {
                lerper.SetLerp(false,10f, Fullness,3,true);
            }
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawVerticalBar(Vector2 Offset,SpriteBatch DrawWithThis)
        {
            Offset += Location;
            Surround.Draw(DrawWithThis, AssetContainer.SpriteSheet, Offset, FrameScale);
            Middle.Draw(DrawWithThis, AssetContainer.SpriteSheet, Offset, MiddScale);

            if (RotatedRight)
            {
                Bar.Draw(DrawWithThis, AssetContainer.SpriteSheet, Offset, MiddScale * new Vector2(lerper.Value,1f));
            }
            else
            {
                Bar.Draw(DrawWithThis, AssetContainer.SpriteSheet, Offset, MiddScale * new Vector2(1f, lerper.Value));
            }
        }
        /// <summary>
        /// Draws the fill shape again with the caller's colour and fraction. It ignores the lerper,
        /// so the drawn length follows the Fullness argument exactly.
        /// </summary>
        public void DrawExtraInner(Vector2 Offset, SpriteBatch DrawWithThis, Color Colour, float Fullness, float AlphaMultipler)
        {
            Offset += Location;

            if (RotatedRight)
            {
                Bar.Draw(DrawWithThis, AssetContainer.SpriteSheet, Bar.vLocation + Offset, MiddScale * new Vector2(Fullness, 1f), 0f, Bar.DrawRect,Bar.fAlpha*AlphaMultipler,Colour);
            }
            else
            {
                Bar.Draw(DrawWithThis, AssetContainer.SpriteSheet, Bar.vLocation + Offset, MiddScale * new Vector2(1f, Fullness), 0f, Bar.DrawRect, Bar.fAlpha * AlphaMultipler, Colour);
            }
        }
    }
}
