/*
 * Holds the coin price of one shop slot, set from its reward type, and spends it from the player's
 * coins when asked. It draws either a coin icon with the price or the word "Purchased". Clearing
 * the coin icon through SetPurchased, or building the object with RewardType.None, is what
 * switches the drawing to the purchased label.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GenericUI;
using TRC_Helper.ControllerUI;

namespace DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid
{
    class CostThing
    {
        public int Cost;
        Q_Shard qshard;
        GameObject textclr;
        TRC_ButtonDisplay controllerButton;
        public CostThing( RewardType type)
        {
            controllerButton = new TRC_ButtonDisplay(2f);
            controllerButton.SetAsStaticButton(GameFlags.GetSelectedControllerType(), 0, 0);

            textclr = new GameObject();
            textclr.SetAllColours(new Vector3(0.40784314f, 0.2901961f, 0.14117648f));
            qshard = new Q_Shard(RewardType.Coin, RenderMath.GetPixelSizeBestMatch(2), true);

          
            // PremiumDraw costs 500, SoftDraw 150, AnyCard 50 and None 0; any other type keeps the
            // int default of 0.
            switch (type)
            {
                case RewardType.PremiumDraw:
                    Cost = 500;
                    break;
                case RewardType.SoftDraw:

                    Cost = 150;

                    break;
                case RewardType.AnyCard:
                    Cost = 50;
                    break;
                case RewardType.None:
                    Cost = 0;
                    break;
            }
            qshard.scale = RenderMath.GetPixelSizeBestMatch(1) * 0.5f;
            // A None slot has nothing to sell, so dropping the icon makes it draw as purchased
            // from the start.
            if (type == RewardType.None)
            {
                qshard = null;
            }

        }
        public void SetPurchased()
        {
            qshard = null;
        }
        /// <summary>
        /// Returns whatever SpendGC returns for Cost; the caller treats true as a completed
        /// purchase.
        /// </summary>
        public bool TryToBuy(Player player)
        {
            return player.stats.SpendGC(Cost);
            
        }
        public void UpdateCostThing()
        {

        }
        public void DrawCostThing(Vector2 Offset, SpriteBatch spritebatch, bool IsSelected)
        {
            Offset.Y -= 18 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            if (qshard != null)
            {
                // The controller button glyph shows only on the selected slot, and only when a
                // controller is in use and the last press was not from the keyboard.
                if (IsSelected && GameFlags.IsUsingController && !GameFlags.LastButtonPressWasWithKeyboard)
                {
                    controllerButton.DrawTRC_ButtonDisplay(spritebatch, AssetContainer.TRC_Sprites, Offset + new Vector2(-40, 0), 1);
                }
                // The coin icon sits 20 units left of the anchor and the number starts 5 units
                // left of it, so the icon, glyph and price read left to right.
                qshard.DrawQ_Shard(Offset + new Vector2(-20, 0), spritebatch, 1);
                TextFunctions.DrawTextWithDropShadow(Cost.ToString(), RenderMath.GetPixelSizeBestMatch(1), Offset + new Vector2(-5, -4 * Galvovio.ScreenRatioUpwardsMultiplier.Y), textclr.GetColour(), 1, AssetContainer.springFont, spritebatch);

            }
            else
            {
                TextFunctions.DrawJustifiedText("Purchased", RenderMath.GetPixelSizeBestMatch(1), Offset + new Vector2(0, 0 * Galvovio.ScreenRatioUpwardsMultiplier.Y), textclr.GetColour(), 1, AssetContainer.springFont, spritebatch);
            }
        } 
    }
}
