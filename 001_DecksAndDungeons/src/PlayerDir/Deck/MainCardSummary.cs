using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;


namespace DecksAndDungeons.PlayerDir.Deck
{
    /// <summary>
    /// 
    /// Totals each card type
    /// and gives us the main card we send  
    /// 
    /// This also holds information locally for draws
    /// 
    /// </summary>
    class MainCardSummary : GameObject
    {
        /// <summary>
        /// Total cards we have to send with the main card 
        /// </summary>
        int TotalCards;



        /// <summary>
        /// The total is shown as "x" and the number, so 3 shows as "x3".
        /// </summary>
        public MainCardSummary(int _TotalCards)
        {
            this.TotalCards = _TotalCards;



            //-Set colour entire class gold
            this.SetAllColours(ColourData.Gold);
        }

        /// <summary>
        /// Draw this main card summary 
        /// </summary>
        /// <param name="LocationOfCard"></param>
        /// <param name="AlphaMultiplier"></param>
        /// <param name="spritebatch"></param>
        public void DrawMainCardSummary(Vector2 LocationOfCard, float AlphaMultiplier, SpriteBatch spritebatch)
        {

            //-SCALE for EACH VERSION - Default for android 
            float SizeToUse = 2f;
            // Android uses a fixed scale of 2; the premium PC build takes the best match for its
            // pixel size.
            if (DebugFlags.IsPremiumPCVersion)
            {
                SizeToUse = RenderMath.GetPixelSizeBestMatch(1f);
            }


            TextFunctions.DrawTextWithDropShadow("x" + this.TotalCards.ToString(),
            SizeToUse * 0.1f, LocationOfCard + new Vector2(-25f * SizeToUse, -27.5f * SizeToUse * Galvovio.ScreenRatioUpwardsMultiplier.Y), GetColour(), fAlpha * AlphaMultiplier, AssetContainer.CleanFont, spritebatch, true, false);


        }

    }
}
