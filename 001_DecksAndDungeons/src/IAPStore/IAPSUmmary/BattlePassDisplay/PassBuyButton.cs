/*
 * Shows the battle pass purchase button, or a confirmation with a green tick once the pass is
 * held. The constructor picks the mode once from bpass.GetPee(). When that is false, the button is
 * active and shows a spinning legendary effect, the pass icon and a label that may include the
 * store price. UpdatePassBuyButton reports a released tap inside the button only in the active
 * mode. DrawPassBuyButton paints a two-layer orange box plus whichever content the current mode
 * uses.
 */
using System;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSideBar;
using DecksAndDungeons.Utils;
using GalvoVio;
using Microsoft.Xna.Framework;
using SpringIAP;
using DecksAndDungeons.PlayerDir.BP;
using Localization = GalvoVio.Localization;
namespace DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay
{
    class PassBuyButton
    {
        /// <summary>
        /// Set only in the constructor; true means the pass is not yet held and the button can be
        /// tapped.
        /// </summary>
        bool active;
        SpinnyStuff spinner;
        GameObject ICON;
        GameObject BG;
        GreenTick greentick;
        public Vector2 Location;
        SimpleTextHandler simpletext;
        public PassBuyButton(BPass bpass, bool ShowCost = true)
        {
            active = false;
            Location = new Vector2(200, 60);
            BG = new GameObject();
            BG.DrawRect = Game1.WhitePixelRect;
            BG.SetDrawOriginToCentre();
            ICON = new GameObject();
            ICON.DrawRect = IAPButton.GetIconRect(IAPPageType.BattlePass);
            ICON.SetDrawOriginToCentre();
            ICON.scale = 2f * Galvovio.ScreenRationReductionMultiplier.Y;
            greentick = new DecksAndDungeons.GenericUI.GreenTick();
            if(bpass.GetPee() == false)
            {
                spinner = new SpinnyStuff(RarityType.Legendary, false);
                spinner.StartFlip();
                active = true;
                string AD = Localization.Localization.GetText(472).ToUpper();
                // With ShowCost, the label is text 472 in upper case, then "~", then the store
                // price string. Without it, the label is text 1280 alone.
                if (ShowCost)
                {
                    AD = AD + "~" + SpringIAPManager.Instance.GetCostString(AssetContainer.springFont, IAPHolder.GetIAPIDentifier(IAPTYPE.BattlePass01));
                }
                else
                {
                    AD = Localization.Localization.GetText(1280);
                }
                simpletext = new SimpleTextHandler(AD, true, 0.3f, 3f);
                simpletext.AutoCompleteParagraph();
                // Update hit-tests around BG.vLocation, so it is set here to match Location's
                // default before the first draw.
                BG.vLocation = new Vector2(200f, 60f);
            }
            else
            {
                //GIVE TICK 
                simpletext = new SimpleTextHandler(Localization.Localization.GetText(248), true, 0.15f, 3f);
                // A label that fits on one line is moved down 15 units; longer labels stay where
                // they are.
                if(simpletext.GetHeightOfParagraph() == simpletext.GetHeightOfOneLine())
                {
                    simpletext.Location = new Vector2(0, 15);
                }
                simpletext.AutoCompleteParagraph();
                greentick.scale = 3f;
                greentick.fAlpha = 0.5f;
            }
        }
        /// <summary>
        /// Advances the spinner and returns true when the first touch's tap release lands in a box
        /// 200 wide and 60 times Ry tall, centred at Offset plus BG.vLocation. Inactive buttons
        /// always return false.
        /// </summary>
        public bool UpdatePassBuyButton(Player player, float DeltaTime, Vector2 Offset)
        {
            if(active == true)
            {
                spinner.UpdateSpinnySTuff(DeltaTime);

                return MathStuff.CheckPointCollision(true, Offset + BG.vLocation, 1f, 200f, 60f * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]);
            }
            return false;
        }
        public void DrawPassBuyButton(Vector2 Offset)
        {
            // Draw copies Location into BG.vLocation, so a moved Location changes the hit area
            // only after the next draw.
            BG.vLocation = Location;
            BG.SetAllColours(new Vector3(0.8f, 0.3f, 0));
            // The inner rectangle is 10 units smaller on each axis, which leaves a 5-unit darker
            // border around the lighter fill.
            BG.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset, new Vector2(200f, 60f * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            BG.SetAllColours(new Vector3(1f, 0.5f, 0.0f));
            BG.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset, new Vector2(190f, 50f * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            if (active == true)
            {
                simpletext.DrawSimpleTextHandler(Offset + BG.vLocation + new Vector2(30f, -10f * Galvovio.ScreenRatioUpwardsMultiplier.Y));
                spinner.DrawSpinnySTuff(Offset + BG.vLocation + new Vector2(-60f, 0f), 1f, AssetContainer.pointBlendBatch04, 0.4f);
                ICON.scale = 1.5f;
                ICON.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset + BG.vLocation + new Vector2(-60f, 0f));
            }else
            {
                
                simpletext.DrawSimpleTextHandler(Offset + BG.vLocation + new Vector2(0f, -10f * Galvovio.ScreenRatioUpwardsMultiplier.Y));
                greentick.DrawGreenTick(AssetContainer.pointspritebatch03, Offset + BG.vLocation );
            }
        }
    }
}
