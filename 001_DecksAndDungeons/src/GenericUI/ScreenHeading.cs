/*
 * Draws a titled banner: a half-transparent black band Gap high and VSCALE.X wide, one coloured
 * line at its top edge and one at its bottom edge, and the text centred between them. Colour and
 * alpha are reapplied on every draw from MainClr and MainAlphaMultiplier, which the Set* methods
 * change.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.GenericUI
{
    class ScreenHeading : GameObject
    {
        string textToDraw;

        float Gap = 40;

        Vector2 VSCALE;

        Vector3 MainClr;

        /// <summary>
        /// Alpha for the lines and text only; the band always uses 0.5.
        /// </summary>
        float MainAlphaMultiplier;

        public Vector2 Location;

        public ScreenHeading(string _Text,float XScale = 256, bool MakeVerticalBig = false)
        {
            MainAlphaMultiplier = 1;

            textToDraw = _Text;

            DrawRect = Game1.WhitePixelRect;

            

            SetDrawOriginToCentre();

            scale = 3;

            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(2);
            }

            // For non-English text the width is stretched by 1 / ratio and Location.X is shifted;
            // e.g. XScale 256 with ratio 0.8 gives XScale 320 and Location.X += 0.2 × 256 × 0.5 =
            // 25.6.
            if (PlayerDir.PStats.thislanguage != Localization.Language.English)
            {

                Gap += 10;

                float ThirdOfScreen = TextFunctions.GetStringPercentageReScaledToSpecificLength(textToDraw, XScale - 5, scale, AssetContainer.springFont);

                Location.X += (1 - ThirdOfScreen) * XScale * 0.5f;

                XScale *= 1 / ThirdOfScreen;

            }



            VSCALE = new Vector2(XScale, 3);

            MainClr = ColourData.Gold;

            // Gap adjustments stack in order: 40 becomes 50 for non-English, is then scaled for
            // ultrawide, then × 0.6 on premium PC, e.g. 50 → 30 with a multiplier of 1.
            if (MakeVerticalBig)
            {
                Gap *= Galvovio.UltraWideSreenUpwardsMultiplier;
            }

            if (DebugFlags.IsPremiumPCVersion)
            {
                Gap *= 0.6f;
            }

        }

        public void SetText(string NewText)
        {

            MainAlphaMultiplier = 1;

            textToDraw = NewText;

        }

        public void SeRed()
        {
            MainClr = ColourData.BadRed;
        }

        /// <summary>
        /// Keeps the current colour and only dims it; SetText or the other colour setters restore
        /// full alpha.
        /// </summary>
        public void SetDark()
        {
            MainAlphaMultiplier = 0.3f;
        }

        public void SetGold()
        {
            MainAlphaMultiplier = 1;

            MainClr = ColourData.Gold;

        }

        public void SetGreen()
        {
            MainAlphaMultiplier = 1;

            MainClr = ColourData.GoodGreen;

        }

        public void SetRed()
        {
            MainAlphaMultiplier = 1;

            MainClr = ColourData.BadRed;

        }

        public void DrawScreenHeading(Vector2 Offset,float AlphaMult = 1)
        {

            DrawScreenHeading(Offset, AssetContainer.pointspritebatch03, AlphaMult);

        }

        public void DrawScreenHeading(Vector2 Offset,SpriteBatch spritebatch, float AlphaMult = 1)
        {
            // Location moves the whole banner, while vLocation added further down moves only the
            // text.
            Offset += Location;

            SetAllColours(0, 0, 0);

            
            SetAlpha(0.5f);

            Draw(spritebatch,AssetContainer.SpriteSheet, Offset, new Vector2(VSCALE.X, Gap), fAlpha * AlphaMult);

            SetAllColours(MainClr);

            SetAlpha(1 * MainAlphaMultiplier);

            // The two lines sit half a Gap above and below the centre, so they trace the band's
            // top and bottom edges.
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset - new Vector2(0, Gap * 0.5f), VSCALE * new Vector2(1, Galvovio.UltraWideSreenUpwardsMultiplier), fAlpha * AlphaMult);
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset + new Vector2(0, Gap * 0.5f), VSCALE * new Vector2(1, Galvovio.UltraWideSreenUpwardsMultiplier), fAlpha * AlphaMult);


            Offset += vLocation;

            // GetColour returns the MainClr set above, so the text matches the lines.
            TextFunctions.DrawJustifiedText(textToDraw, scale, Offset + new Vector2(0, 2), GetColour(), fAlpha * AlphaMult, AssetContainer.springFont, spritebatch);



        }

    }
}
