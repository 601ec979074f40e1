/*
 * Runs the time-limited offer screen. The constructor logs an offer view. It then picks the
 * expensive content when the player's first offer is Expensive or offer two is active, and the
 * cheap content otherwise, and prices the matching IAP into the buy button. Each update refreshes
 * the countdown, checks PCount for a purchase and animates the chosen content. While the offer is
 * not bought, a buy press becomes a new IAPWaitManager. Once bought, the draw shows a dark panel
 * and a large green tick in place of the countdown.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using SpringIAP;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers.TimeLimited;
using DecksAndDungeons.Utils;
using System;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
    class TimeLimitedBargain
    {
        TextButton BuyNow;

        GreenTick tcilk;

        GameObject BLACK;
        string CountDownText;

        InfoBar infobar;
        /// <summary>
        /// Exactly one of ElCheapo and expensivestuff is built, and IsEx records which one.
        /// </summary>
        bool IsEx;
        public ChTimeLimitManager ElCheapo;
        EXTimeLimitManager expensivestuff;

        public TimeLimitedBargain(Player player)
        {
            CountDownText = "";
            AnnalyticsEvents.IAPOfferView(player);
            IAPTYPE type;

            if (player.offers.MyFirstOffer == PlayerDir.Ofr.TimeLimitOfferType.Expensive || player.offers.OfferTwoActive)
            {
                IsEx = true;
                expensivestuff = new EXTimeLimitManager();
                type = IAPTYPE.TimeLimitedOffer_Ex;
            }
            else
            {
                ElCheapo = new ChTimeLimitManager(player);
                type = IAPTYPE.TimeLimitedOffer_Ch;
            }

            tcilk = new GreenTick();
            tcilk.bActive = false;
            BLACK = new GameObject();
            BLACK.DrawRect = Game1.WhitePixelRect;
            BLACK.SetAllColours(0,0,0);
            BLACK.SetAlpha(0.7f);

            // The price is looked up for the same IAP type that a buy press later requests.
            String cost = SpringIAP.SpringIAPManager.Instance.GetCostString(AssetContainer.springFont, IAPHolder.GetIAPIDentifier(type));            

            BuyNow = new TextButton(string.Format(Localization.GetText(489), cost), 300);
            BuyNow.vLocation.Y = 280;

            this.infobar = new InfoBar();
        }

        public void UpdateTimeLimitedBargain(Vector2 Offset, Player player, float DeltaTime, ref IAPWaitManager iapwaitmanager)
        {
            // The countdown text is fetched fresh every frame.
            this.CountDownText = player.offers.GetTimeLeft(false);

            if (IsEx)
            {
                // The Ex offer counts as bought when PCount[9] is above 0, and the Ch offer when
                // PCount[10] is. Once set, the tick is never cleared here.
                if(player.offers.PCount[9] > 0)
                {
                    tcilk.bActive = true;
                }
            }
            else
            {
                if(player.offers.PCount[10] > 0)
                {
                    tcilk.bActive = true;
                }
            }

            if(expensivestuff != null)
            {
                expensivestuff.UpdateEX(DeltaTime);
            }
            else
            {
                ElCheapo.UpdateChTimeLimitManager(DeltaTime);
            }

            // While the tick shows, the buy button is not updated at all, so it cannot be pressed.
            if(!tcilk.bActive)
            {
                if (BuyNow.UpdateTextButton(player, Offset, DeltaTime, 0))
                {

                    // ElCheapo is non-null only when the cheap content was chosen, so the purchase
                    // matches the priced offer; both paths log the buy click first.
                    if(ElCheapo != null)
                    {
                        AnnalyticsEvents.IAPOfferClickBuy(player);
                        iapwaitmanager = new IAPWaitManager(IAPHolder.GetIAPIDentifier(IAPTYPE.TimeLimitedOffer_Ch), player);
                    }
                    else
                    {
                        AnnalyticsEvents.IAPOfferClickBuy(player);
                        iapwaitmanager = new IAPWaitManager(IAPHolder.GetIAPIDentifier(IAPTYPE.TimeLimitedOffer_Ex), player);
                    }
                }
            }           
        }

        public void DrawTimeLimitedBargain(Vector2 Offset)
        {           
            if (expensivestuff != null)
            {
                expensivestuff.DrawEXT(Offset);
            }
            else
            {
                ElCheapo.DrawChTimeLimitManager(Offset);
            }

            this.BuyNow.DrawTextButton(Offset);

            infobar.DrawInfoBar(Offset, AssetContainer.pointspritebatch05);                      

            if (tcilk.bActive)
            {

                // The alpha of 0.6 here replaces the 0.7 set in the constructor; the 810 by 620
                // panel is centred on Offset.
                this.BLACK.SetAlpha(0.6f);
                this.BLACK.SetDrawOriginToCentre();
                this.BLACK.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset, new Vector2(810, 620));

                tcilk.scale = 15f;
                tcilk.DrawGreenTick(AssetContainer.pointspritebatch05, Offset);

                // Returning here skips the countdown once the offer is bought.
                return;                
            }

            // The countdown uses the fixed position (800, 50) rather than Offset, so it does not
            // move with the page.
            TextFunctions.DrawJustifiedText(CountDownText, 3f, new Vector2(800, 50), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05, true);

        }
    }
}
