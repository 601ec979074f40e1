/*
 * Draws a localized text showing how many turns remain before a unit acts. Both strings are read
 * once at construction. A positive count shows the wait text with the number appended; otherwise
 * the ready text is shown. Colour and alpha come from the inherited GameObject state, and the two
 * draw methods differ in scale and in the extra in-turn label.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Status
{
    class MoveCounter : GameObject
    {
        string ready;
        string wait;
        public MoveCounter()
        {
            ready = GalvoVio.Localization.Localization.GetText(192);
            wait = GalvoVio.Localization.Localization.GetText(193);


        }

        public void UpdateMoveCounter()
        { }

        public void DrawPCMoveCounter(Vector2 TileCenterInSCreenSpace, int TurnsUntilGo, SpriteBatch spritebatchForStatus, bool IsThisUnitsTurn)
        {
            
            string readystr = ready;
            // A positive count wins over IsThisUnitsTurn, so "Taking Turn" only shows when the
            // count is 0 or less.
            if (TurnsUntilGo > 0)
            {
                // Concatenated with no separator: a count of 3 gives the wait text directly
                // followed by "3".
                readystr = wait + TurnsUntilGo; 
            }
            else if (IsThisUnitsTurn)
                readystr = "Taking Turn";

            TextFunctions.DrawTextWithDropShadow(readystr, RenderMath.GetPixelSizeBestMatch(1), TileCenterInSCreenSpace + new Vector2(0, -10 * Galvovio.ScreenRatioUpwardsMultiplier.Y), GetColour(), fAlpha, AssetContainer.springFont, spritebatchForStatus, false);
        }
        public void DrawMoveCounter(Vector2 TileCenterInSCreenSpace, int TurnsUntilGo, SpriteBatch spritebatchForStatus)
        {
            string readystr = ready;
            if (TurnsUntilGo > 0)
            {
                readystr = wait + TurnsUntilGo;
            }

            // The 2/3 scale is computed in double and then cast, and it is multiplied by world
            // zoom, so this text grows with the map.
            TextFunctions.DrawJustifiedText(readystr, (float)(2.0 / 3.0) * Galvovio.WorldOriginandScale.Z, TileCenterInSCreenSpace + new Vector2(0, -10 * Galvovio.ScreenRatioUpwardsMultiplier.Y), GetColour(), fAlpha, AssetContainer.springFont, spritebatchForStatus,false, false);
        }
    }
}
