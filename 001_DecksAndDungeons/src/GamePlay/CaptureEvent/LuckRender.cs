/*
 * Draws the luck band beside a power bar: an orange rectangle whose height is the bar height
 * scaled by the luck percentage, with a label at its top edge. A weakness roll adds a translucent
 * yellow strip behind it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.GamePlay.CaptureEvent
{
    class LuckRender
    {

        private float FIRST_LuckBasePercentage;
        GalvoVio.GameObject BG;
        Vector2 LUCK;
        bool IsWeaknessRoll;

        public LuckRender(float BARHeight, float _FIRST_LuckBasePercentage, bool _IsWeaknessRoll)
        {
            IsWeaknessRoll = _IsWeaknessRoll;
            FIRST_LuckBasePercentage = _FIRST_LuckBasePercentage;

            BG = new GalvoVio.GameObject();
            BG.DrawRect = Game1.WhitePixelRect;
            BG.SetDrawOriginToPoint(DrawOriginPosition.Right);

            // Height example: a 300-pixel bar at 0.25 gives a 75-pixel band. The width of 30 is
            // used only by the first weakness-strip draw, because DrawLuckRender sets it to 70
            // afterwards.
            LUCK = new Vector2(30, BARHeight * _FIRST_LuckBasePercentage);

        }

        /// <summary>
        /// Both rectangles use a bottom-right origin, so they grow up and to the left from Offset,
        /// and the label sits at -LUCK.Y, the band's top.
        /// </summary>
        public void DrawLuckRender(Vector2 Offset, SpriteBatch DrawWithThis, bool IsPostDraw = false)
        {
            BG.fAlpha = 1;
            if (IsPostDraw)
            {
                BG.fAlpha = 0.2f;
            }

            if (IsWeaknessRoll)
            {
                BG.SetAllColours(new Vector3(0.8f, 0.8f, 0.1f));
                BG.SetDrawOriginToPoint(DrawOriginPosition.BottomRight);
                BG.SetAlpha(0.4f);
                BG.Draw(DrawWithThis, AssetContainer.SpriteSheet, Offset, new Vector2(LUCK.X, 300));
            }



            LUCK.X = 70;


            BG.SetAlpha(1);
            BG.SetAllColours(new Vector3(0.95f, 0.50f, 0.0f));
            BG.SetDrawOriginToPoint(DrawOriginPosition.BottomRight);
            BG.Draw(DrawWithThis, AssetContainer.SpriteSheet, Offset, LUCK);

            if (IsWeaknessRoll)
            {
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1089), 2, Offset + new Vector2(-25, -LUCK.Y), new Color(new Vector3(1, 0.9f, 0.8f)), 1, AssetContainer.springFont, DrawWithThis, false, true, false, 0, 2);
            }
            else
            {
                // On a normal roll, the post-draw pass shows the band without its label.
                if (!IsPostDraw)
                {
                    TextFunctions.DrawTextWithDropShadow(Localization.GetText(1089), 2, Offset + new Vector2(-20, -LUCK.Y), new Color(new Vector3(1, 0.9f, 0.8f)), 1, AssetContainer.springFont, DrawWithThis, false, true, false, 0, 0);
                }
            }
        }
    }
}
