/*
 * Runs the shop screen, made of a coin display, the shopkeeper's dialogue, the product grid and a
 * close button, plus a real-time controller only when DebugFlags.IsPremiumPCVersion is set. Each
 * update lets the shopkeeper handle input first, because it can consume a tap while its dialogue
 * blocks the shop. The grid then updates with AllowShopUpdate as its control flag.
 * UpdateRogueShopManager returns true when the close button is used.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.TopBarUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.Pieces;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using GalvoVio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.SpecialRooms.Xtra;
using DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Audio;
using DecksAndDungeons.IAPStore;

namespace DecksAndDungeons.GamePlay.SpecialRooms.Shop
{
    class RogueShopManager
    {
        CurrencyDisplay Coins;
        CloseButton close;

        ShopKeeperThing shopkeeper;
        ProductGridManager productgrid;

        LerpHandler_Float closelerper;

        PremiumBG shopBG;

        RealTimeShopController realtimeshop;

        public RogueShopManager()
        {
            close = new CloseButton();
            Coins = new CurrencyDisplay(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, false);
            productgrid = new ProductGridManager();
            shopkeeper = new ShopKeeperThing(productgrid);
            closelerper = new LerpHandler_Float();
            // The close button is drawn Value*1000 units to the right and only accepts input at
            // Value 0, so it slides into place as this lerp runs.
            closelerper.SetLerp(true, 1, 0, 3);
            shopBG = new PremiumBG(true);

            if (DebugFlags.IsPremiumPCVersion)
            {
                realtimeshop = new RealTimeShopController();
            }

            
            }

        public bool UpdateRogueShopManager(float DeltaTime, Player player)
        {

            if (realtimeshop != null)
            {
                realtimeshop.UpdateRealTimeShopController(player, DeltaTime);
            }

            Coins.UpdateCurrencyDisplay(DeltaTime, player);
            shopkeeper.UpdateShopKeeperThing(DeltaTime, player);

            // The close button's slide only advances once the dialogue no longer blocks the shop.
            if (shopkeeper.AllowShopUpdate())
            {
                closelerper.UpdateLerpHandler(DeltaTime);
            }


            productgrid.UpdateProductGridManager(player, DeltaTime, out bool purchased, out bool overareaclose, shopkeeper.AllowShopUpdate());
            if (overareaclose)
            {
                // A sale silences the current shopkeeper line at once.
                shopkeeper.ShutUp();

            }
            if (purchased)
            {
                // A fresh shopkeeper is built after a sale so it picks its lines from the grid's
                // new state.
                shopkeeper = new ShopKeeperThing(productgrid);
            }

            if (closelerper.Value == 0)
            {
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    // Fade out the looping "CHIMES" sound over 3 seconds as the shop closes.
                    LoopingSoundHandler.FadeoutAndRemoveThisSound("CHIMES", 3f);

                    return true;
                }
            }
            return false;
        }
        public void DrawRogueShopManager()
        {

            shopBG.DrawPremiumBG();


            shopkeeper.DrawShopKeeperThing();
            if (realtimeshop != null)
            {
                realtimeshop.DrawRealTimeShopController();

            }

            Coins.DrawCurrencyDisplay();
            productgrid.DrawProductGridManager();

            close.DrawCloseButton(new Vector2(closelerper.Value*1000, 0), 1);
        }
    }
}
