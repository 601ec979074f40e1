/*
 * Builds and runs the content panel for one store page: a gold nine-slice frame, a sliding
 * heading, and exactly one page object chosen by the page type given to the constructor. Each
 * frame, the store manager calls update, then draw, then post-draw. All three hand the same anchor
 * to the active page: Frame.vLocation plus a slide offset taken from a single lerp. Update can
 * open a drop-rate popup, which blocks page input until it closes. It can also hand a new advert
 * player and a shared purchase wait manager back to the caller through ref parameters.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using Microsoft.Xna.Framework.Input.Touch;
using DecksAndDungeons.ADplayer;
using DecksAndDungeons.IAPStore.IAPSideBar;
using DecksAndDungeons.Utils;
using DecksAndDungeons.IAPStore.IAPSUmmary.MNSTRIAP;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay.Information;
using InfoGuy = DecksAndDungeons.GamePlay.Information.InfoGuy;

namespace DecksAndDungeons.IAPStore.IAPSUmmary
{
    /// <summary>
    /// Only one of the page fields below is set per instance, so each null check in update and draw
    /// picks out the active page.
    /// </summary>
    class IAPSummaryManager
    {
        GameObjectNineSlice Frame;
        Vector2 VSCale;
        LerpHandler_Float lerper;
        GenericUI.ScreenHeading screenheader;

        GoldManager goldmanager;
        /// <summary>
        /// Static and shared by all instances; the constructor resets it to null so a card view
        /// from an earlier instance does not stay live on another page.
        /// </summary>
        internal static CardViewManager cardviewmanegr;
        QuantoniumPage quantoniumpage;
        BattlePassDisplay.BattlePassManager battlepass;

        GameObject FrameBorder;

        NoAdsManager noads;

        /// <summary>
        /// Stores the card view's last draw anchor (lerp X offset plus frame centre) in a static
        /// field.
        /// </summary>
        internal static Vector2 LastOffset;

        TimeLimitedBargain timelimitedbargain;
        MonsterOfTheWeekManager monteroftheweekmanager;

        /// <summary>
        /// Slide offset used by update. It is 300 units up at a lerp value of 1 and zero at a value
        /// of 0.
        /// </summary>
        Vector2 Offset;

        InformationManager info;

        public IAPSummaryManager(Player player, IAPPageType iaptype)
        {
            // Reset before the switch below so only a Cards page leaves this non-null.
            cardviewmanegr = null;
            Frame = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7);

            if(iaptype == IAPPageType.BattlePass)
            {
                // Battle pass pages swap to a different nine-slice source and add a black
                // white-pixel rectangle, which draw uses to fill four bands around the frame.
                Frame = new GameObjectNineSlice(new Rectangle(157, 0, 21, 21), 7);

                FrameBorder = new GameObject();
                FrameBorder.DrawRect = Game1.WhitePixelRect;
                FrameBorder.SetAllColours(0, 0, 0);
            }

            Frame.scale = 3f;
            // Frame size and centre are adjusted in steps below. With the sidebar shown, the end
            // result is size (1024 - ButtonWidth - 20, 640) and centre (500 + ButtonWidth/2, 432).
            VSCale = new Vector2(1024 - IAPButton.ButtonWidth, 768f);
            Frame.vLocation.Y = 384f;
            Frame.vLocation.X = 512f + IAPButton.ButtonWidth / 2f;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0f, 3f, false);

            Frame.SetAllColours(ColourData.Gold);

            // Overwrites the X set three lines above. Only this value plus the +20 below takes
            // effect.
            Frame.vLocation.X = 480f + IAPButton.ButtonWidth / 2f;
            VSCale.Y = 512f + 128f;

            VSCale.X -= 20f;
            Frame.vLocation.Y += 48;
            Frame.vLocation.X += 20;

            screenheader = new GenericUI.ScreenHeading(GetIAPHeading(iaptype), 300f);
            screenheader.vLocation = new Vector2(512f, 60);


            // Types with no case here, such as SpecialOffer and LevelPack, get a heading but no
            // page, so update and draw only move the heading and frame.
            switch(iaptype)
            {
                case IAPPageType.Cards:
                    cardviewmanegr = new CardViewManager(player);
                    break;

                case IAPPageType.CurrencyQuantonium:
                    quantoniumpage = new QuantoniumPage(player);
                    break;
                case IAPPageType.CurrencyGOld:
                    goldmanager = new GoldManager();
                    break;
                case IAPPageType.BattlePass:
                    battlepass = new BattlePassDisplay.BattlePassManager(player);
                    break;
                case IAPPageType.NoAdverts:
                    noads = new NoAdsManager(player);
                    break;
                case IAPPageType.TimeLimitedOffer:
                    timelimitedbargain = new TimeLimitedBargain(player);
                    break;
                case IAPPageType.WeeklyMonster:
                    monteroftheweekmanager = new MonsterOfTheWeekManager(player, false);
                    break;
            }

            // The store manager clears this flag right after this constructor runs, so it is read
            // here first. It centres the frame at X 512 when there is no sidebar.
            if(player.livestats.IAP_DisableSideBar)
            {
                Frame.vLocation.X = 512f;
            }

        }

        /// <summary>
        /// Returns false when this is not a battle pass page. Otherwise the battle pass decides
        /// whether the close press was used to leave one of its sub-views, and the store only exits
        /// on false.
        /// </summary>
        public bool CheckBattlePassSubExit()
        {
            if(battlepass != null)
            {
                return battlepass.CheckBattlePassSubExit();
            }

            return false;
        }

        /// <summary>
        /// Returns the placeholder text NOT FOUND for any type without a case, for example Count.
        /// </summary>
        static string GetIAPHeading(IAPPageType type)
        {
            switch(type)
            {
                case IAPPageType.Cards:
                    return GalvoVio.Localization.Localization.GetText(247);
                case IAPPageType.BattlePass:
                    return GalvoVio.Localization.Localization.GetText(248);
                case IAPPageType.SpecialOffer:
                    return GalvoVio.Localization.Localization.GetText(491);
                case IAPPageType.LevelPack:
                    return GalvoVio.Localization.Localization.GetText(492);
                case IAPPageType.CurrencyGOld:
                    return GalvoVio.Localization.Localization.GetText(100);
                case IAPPageType.CurrencyQuantonium:
                    return GalvoVio.Localization.Localization.GetText(97);
                case IAPPageType.NoAdverts:
                    return GalvoVio.Localization.Localization.GetText(664);
                case IAPPageType.TimeLimitedOffer:
                    return GalvoVio.Localization.Localization.GetText(641);
                case IAPPageType.WeeklyMonster:
                    return GalvoVio.Localization.Localization.GetText(1271);
            }

            return "NOT FOUND";
        }

        public void UpdateIAPSummaryManager(float DeltaTime, Player player, ref IAPWaitManager iapwaitmanager, ref TDAdvertPlayer tdadvertplayer)
        {
            // Computed before the lerp advances, so update positions use the previous frame's lerp
            // value.
            Offset = new Vector2(0f, 300f * -lerper.Value);

            lerper.UpdateLerpHandler(DeltaTime);

            // An open popup takes all update time for this panel. Once it reports inactive it is
            // dropped, and the pages update again on the same frame.
            if(info != null)
            {
                info.UpdateInformationManager(player, DeltaTime);
                if(info.PopUpIsActive == true)
                {
                    return;
                }
                info = null;
            }

            if(cardviewmanegr != null)
            {
                bool RateMe;
                cardviewmanegr.UpdateCardViewManager(player, DeltaTime, Offset + Frame.vLocation, ref tdadvertplayer, lerper.Value, out RateMe);
                // The card page asks for the drop-rate info. The popup is created and the rest of
                // this frame's page updates are skipped.
                if(RateMe == true)
                {
                    info = new InformationManager();
                    info.ActivateInformationForInfo(InfoGuy.InfoManInfoType.DropRates, player);
                    return;
                }
            }

            if(timelimitedbargain != null)
            {
                timelimitedbargain.UpdateTimeLimitedBargain(Offset + Frame.vLocation, player, DeltaTime, ref iapwaitmanager);
            }

            if (quantoniumpage != null)
            {
                bool q = false;
                quantoniumpage.UpdateCardViewManager(player, DeltaTime, Offset + Frame.vLocation, ref iapwaitmanager, out q);
                // A free Quantonium request sets QV so the store manager's advert handling grants
                // Quantonium instead of a card pack. The new advert player is passed back through
                // the ref parameter, and the store manager then runs it.
                if(q)
                {
                    player.livestats.QV = true;
                    tdadvertplayer = new TDAdvertPlayer(false, player);
                    AnnalyticsEvents.AdvertFunnel_FreeQuantoniumClick(player);
                }
            }
            if(goldmanager != null)
            {
                goldmanager.UpdateCardViewManager(player, DeltaTime, Offset + Frame.vLocation);
            }
            if(battlepass != null)
            {
                battlepass.UpdateBattlePassManager(player, DeltaTime, Offset + Frame.vLocation, ref iapwaitmanager);
            }
            if(monteroftheweekmanager != null)
            {
                monteroftheweekmanager.UpdateMonsterOfTheWeek(DeltaTime, player, Offset + Frame.vLocation, ref iapwaitmanager);
            }
            if (noads != null)
            {
                // The no-ads page is told whether the slide-in has finished, meaning the lerp
                // value has reached exactly 0.
                noads.UpdateNoAdsManager(DeltaTime, player, Offset + Frame.vLocation, lerper.Value == 0f, ref iapwaitmanager);
            }
        }

        public void DrwIAPSummaryManager()
        {
            screenheader.DrawScreenHeading(Offset, AssetContainer.pointspritebatch03, 1f );

            // Draw slides content horizontally instead of vertically. At lerp 1 everything is
            // pushed 1024 units right, one screen width.
            Vector2 Off =  new Vector2(lerper.Value * 1024, 0f);

            // Battle pass and weekly monster content are drawn before the frame; the remaining
            // pages are drawn after it and after the border.
            if(battlepass != null)
            {
                battlepass.DrawBattlePassManager(Off + Frame.vLocation);
            }
            if(monteroftheweekmanager != null)
            {
                monteroftheweekmanager.DrawMonsterOfTheWeek(Off + Frame.vLocation);
            }

            if(DebugFlags.IsPremiumPCVersion == false)
            {
                // The premium PC version draws no frame, so its page sits straight on the premium
                // background.
                Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Off, VSCale);
            }

            if (FrameBorder != null)
            {
                FrameBorder.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
                // Top and bottom bands are placed at the frame's top and bottom edges (Y 432 ±
                // 320, so 112 and 752 with the default layout), each 1024 wide and 300 tall.
                FrameBorder.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, new Vector2(512f, Frame.vLocation.Y - VSCale.Y * 0.5f) + Off, new Vector2(1024f, 300f));

                FrameBorder.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
                FrameBorder.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, new Vector2(512f, Frame.vLocation.Y + VSCale.Y * 0.5f) + Off, new Vector2(1024f, 300f));

                FrameBorder.SetDrawOriginToPoint(DrawOriginPosition.Left);
                // The left band is anchored at the frame's left edge, and its width equals that
                // edge's X. With the sidebar shown the edge is at ButtonWidth - 2.
                float bX = Frame.vLocation.X - VSCale.X * 0.5f;
                FrameBorder.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, new Vector2(bX, 384f) + Off, new Vector2(bX, 768f));

                FrameBorder.SetDrawOriginToPoint(DrawOriginPosition.Left);
                FrameBorder.SetDrawOriginToPoint(DrawOriginPosition.Right);
                // With the sidebar shown, the right edge is 1002, so this band is 22 units wide
                // and reaches X 1024.
                bX = Frame.vLocation.X + VSCale.X * 0.5f;
                FrameBorder.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, new Vector2(bX, 384f) + Off, new Vector2(1024f - bX, 768f));
            }

            
            if (cardviewmanegr != null)
            {
                // This matches Off + Frame.vLocation and is also stored in the static LastOffset.
                LastOffset = new Vector2(lerper.Value * 1024, 0f) + Frame.vLocation;
                cardviewmanegr.DrawCardViewManager(LastOffset, lerper.Value);
            }
            if (quantoniumpage != null)
            {
                quantoniumpage.DrawCardViewManager(Off + Frame.vLocation, lerper.Value);
            }
            if (timelimitedbargain != null)
            {
                timelimitedbargain.DrawTimeLimitedBargain(Off + Frame.vLocation);
            }
            if (goldmanager != null)
            {
                goldmanager.DrawCardViewManager(Off + Frame.vLocation);
            }
            if (noads != null)
            {
                noads.DrawNoAdsManager(Off + Frame.vLocation);
            }

            
        }

        /// <summary>
        /// Called by the store manager after the tutorial is drawn, so the drop-rate popup is
        /// issued after the main page, sidebar and close button.
        /// </summary>
        public void PostDrawIAPSummaryManager()
        {

            if (info != null)
            {

                info.DrawInformationManager(AssetContainer.pointspritebatch05);
            }
        }
    }
}
