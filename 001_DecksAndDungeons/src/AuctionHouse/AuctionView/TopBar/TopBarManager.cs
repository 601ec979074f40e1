/*
 * Top bar of the auction view. It shows the Dust balance and the time until the next day. It also
 * offers a watch-advert button for a stock refresh, but only when stock has not yet been
 * refreshed. The constructor runs the refresh check before deciding on the button. Update reports
 * a button press through PlayAdvertForRefresh and leaves playing the advert to the caller. Draw
 * renders the bar, the button, the currency display and the countdown text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;

using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using GalvoVio.Localization;

namespace DecksAndDungeons.AuctionHouse.AuctionView.TopBar
{
    class TopBarManager
    {
        GenericUI.BlackOut blackout;
        string TmeUp;
        GenericUI.WatchAdvertButton ads;
        GenericUI.TopBarUI.CurrencyDisplay Dust;
        public TopBarManager(Player player)
        {
            // This runs before the HasRefreshedStock query below, so the button decision sees the
            // outcome of the check.
            player.stats.aslist.CheckForStockRefresh(player);
            blackout = new GenericUI.BlackOut(140f);
            blackout.SetAllColours(Vector3.One);
            if (!player.stats.aslist.HasRefreshedStock())
            {
                ads = new GenericUI.WatchAdvertButton(Localization.GetText(588), player,200);
                // The analytics event is skipped when adverts are disabled, but the button is
                // still created.
                if (!player.stats.ADisab())
                {
                    DecksAndDungeons.AnnalyticsEvents.AdvertFunnel_AuctionRefresh(player);
                }
            }
            Dust = new GenericUI.TopBarUI.CurrencyDisplay(RewardType.Dust, false);
        }

        public void UpdateTopBarManager(Player player, float DeltaTime, Vector2 Offset, out bool PlayAdvertForRefresh)
        {
            Dust.UpdateCurrencyDisplay(DeltaTime,player);
            // Refreshed every update; Draw inserts it into text 589.
            TmeUp = player.stats.aslist.SimpleGetTimeUntilnewDay();

            PlayAdvertForRefresh = false;
            if (ads != null)
            {

                if (ads.UpdateWatchAdvertButton(Offset, player,DeltaTime))
                {
                    PlayAdvertForRefresh = true;
                }
            }
        }

        public void DrawTopBarManager(Vector2 Offset)
        {

            // The bar is drawn twice: a gold copy 8 units lower, then the dark grey bar over it,
            // leaving a gold strip along the bottom edge.
            blackout.SetAllColours(ColourData.Gold);
            blackout.DrawBlackOut(Offset + new Vector2(0, 8), AssetContainer.pointspritebatch03);
            blackout.SetAllColours(new Vector3(0.2f, 0.2f, 0.2f));

            blackout.DrawBlackOut(Offset, AssetContainer.pointspritebatch03);



            if (ads != null)
            {
                ads.Location = new Vector2(800, 80);
                ads.DrawWatchAdvertButton(Offset, AssetContainer.pointspritebatch03);
            }


            // Only X follows the offset. Mouse-over is cleared before each draw.
            Dust.Location.X = Offset.X +125;
            Dust.MouseOver = false;
            Dust.DrawCurrencyDisplay();
            TextFunctions.DrawJustifiedText(string.Format(Localization.GetText(589), TmeUp), 3f, new Vector2(512,80) + Offset, Color.White, 0.8f, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, false);
        }
    }
}
