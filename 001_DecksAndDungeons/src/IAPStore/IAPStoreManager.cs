/*
 * Runs the in-app purchase store screen by combining a page sidebar, the summary panel for the
 * selected page, a top bar and a close button. Update gives priority in this order: a pending
 * purchase or restore wait, then an info popup, then a playing advert. Only when none of these is
 * active do the sidebar, summary and close button get input. Finished adverts are turned into
 * rewards here. A free Quantonium advert grants 25 Quantonium. Other adverts go to card opening.
 * If the Quantonium claim fails while the device is not using server time, the game switches to
 * the internet-time screen, which is told to return to the store.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.Utils;
using DecksAndDungeons.IAPStore.IAPSideBar;
using SpringIAP;
using DecksAndDungeons.GenericUI.TopBarUI;
using DecksAndDungeons.ADplayer;
using DecksAndDungeons.GamePlay.Information;
using GalvoVio.Localization;

namespace DecksAndDungeons.IAPStore
{
    class IAPStoreManager
    {
        /// <summary>
        /// Identifier passed to IAPWaitManager when a restore of purchases is started.
        /// </summary>
        internal static string RESTORE_IDENTIFIER = "RESTORE";
        internal static CloseButton close;
        ScreenHeading screenheading;
        IAPSideBarManager iapsidebarmanager;

        IAPSummaryManager summarymanager;

        /// <summary>
        /// The page currently shown. A new summary manager is built whenever the sidebar picks a
        /// different value.
        /// </summary>
        IAPPageType Selected;

        BGImage bgimage;

        TDAdvertPlayer tdadvertplayer;

        TopBarUIManager topbarUI;

        IAPWaitManager iapwaitmanager;

        /// <summary>
        /// Set when a finished wait manager asked for a restore. The restore wait is created on the
        /// next update, not in the same frame the old one is dismissed.
        /// </summary>
        bool startRestore;

        InformationManager info;

        public IAPStoreManager(Player player)
        {
            player.even.CheckEvent(player);

            player.dailydata.CheckNewDaily(player);

            player.livestats.CheckRedDotOnSHortcuts = true;

            // The premium PC version always opens on the Cards page with no sidebar.
            if (DebugFlags.IsPremiumPCVersion)
            {
                player.livestats.IAP_DisableSideBar = true;
                player.livestats.StoreGoToThis = IAPPageType.Cards;
            }
            close = new CloseButton();
            screenheading = new ScreenHeading(Localization.GetText(924), 256f);
            // The sidebar reports which page to open first, and the summary is built for that
            // page.
            this.iapsidebarmanager = new IAPSideBarManager(player, out Selected);
            this.summarymanager = new IAPSummaryManager(player, Selected);

            bgimage = new BGImage();

            topbarUI = new TopBarUIManager(true, player);

            startRestore = false;

            // IAP_DisableSideBar works as a one-time request. The summary constructor has already
            // read it to centre its frame. It is cleared here, so the next store visit shows the
            // sidebar unless the flag is set again.
            if(player.livestats.IAP_DisableSideBar)
            {
                player.livestats.IAP_DisableSideBar = false;
                this.iapsidebarmanager = null;
                // Only the premium Cards page keeps a top bar, switched to its gold display; all
                // other sidebar-less pages have none.
                if (DebugFlags.IsPremiumPCVersion == true && Selected == IAPPageType.Cards)
                {
                    topbarUI.SetgoldForPremiumVersion();
                }
                else
                {
                    topbarUI = null;
                }
            }

            if(DebugFlags.IsPremiumPCVersion)
            {
                premiumbg = new PremiumBG();
            }
        }

        public void UpdateIAPStoreManager(Player player, float DeltaTime)
        {
            // While a wait manager exists, nothing else in the store updates.
            if (iapwaitmanager != null)
            {
                iapwaitmanager.UpdateIAPWaitManager(DeltaTime, player);

                if (iapwaitmanager.IsActive == false)
                {
                    // A wait that needs no confirmation checks purchases and closes at once. Other
                    // waits stay on screen until a tap is released.
                    if(iapwaitmanager.IsDone_DontWaitForInput == true)
                    {
                        IAPHolder.CheckPurchases(SpringIAPManager.Instance, player);
                        iapwaitmanager = null;
                        return;
                    }
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0f)
                    {
                        // Carries the restore request past this wait manager's removal, so the
                        // restore starts on a later frame.
                        if(iapwaitmanager.startRestore == true)
                        {
                            startRestore = true;
                        }
                        iapwaitmanager = null;
                    }
                }
            }
            else
            {
                // Popup handling mirrors the summary manager's: block while open, then drop it and
                // carry on.
                if (info != null)
                {
                    info.UpdateInformationManager(player, DeltaTime);
                    if (info.PopUpIsActive == true)
                    {
                        return;
                    }
                    info = null;
                }

                // Free Quantonium grant: 5 * 5 = 25, matching the 25 shown in the loot popup.
                int tokens = 5;
                // While an advert player exists, only it is updated, and this method returns early
                // each frame.
                if (tdadvertplayer != null)
                {
                    tdadvertplayer.UpdateAdvertPlayer(DeltaTime);
                    if (tdadvertplayer.IsWaiting == false)
                    {
                        if (tdadvertplayer.WasSuccess == true)
                        {
                            // QV was set by the Quantonium page when it started this advert; it is
                            // cleared before the claim, whether the claim succeeds or not.
                            if (player.livestats.QV == true)
                            {
                                player.livestats.QV = false;
                                // TryToCollect decides whether the free Quantonium is available
                                // now, using the game's time manager. On success the reward is
                                // granted and the player is saved straight away.
                                if (player.stats.QuantFrex.TryToCollect(Game1.timemanager, true, false))
                                {
                                    info = new InformationManager();
                                    info.ActivateLootReward(IAPSUmmary.BattlePassDisplay.RewardType.Q, 25);

                                    tokens *= 5;

                                    player.stats.Givepc(tokens);
                                    tokens = 0;


                                    AnnalyticsEvents.AdvertFunnel_FreeQuantoniumSuccess(player);

                                    player.SaveThisPlayer(false);
                                }
                                else if(Game1.timemanager.IsCurrentlyUsingServerTime == false)
                                {
                                    Game1.SetNextGameState(GAMESTATE.InternetTimeGetSetUp);
                                    Game1.screenfade.BeginFade(true);
                                    InternetTimeStatus.InternetTimeStatusManager.GoBackToTheGameState = GAMESTATE.IAPStoreSetUp;
                                }
                                else
                                {
                                    // Server time is in use but the claim still failed, so only an
                                    // info message is shown.
                                    info = new InformationManager();
                                    info.ActivateInformation(Localization.GetText(494));
                                }
                            }
                            else if (player.stats.advertcheckin.TryToCollect(Game1.timemanager, true, false))
                            {
                                Game1.screenfade.BeginFade(true);
                                Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);

                                AnnalyticsEvents.AdvertFunnel_FreeCardsSuccess(player);

                                player.tracking.WatchedAdvert(PlayerDir.AdvertLocation.DailyCardPack, player);
                            }

                            // Cleared after every successful advert, even when nothing could be
                            // collected.
                            tdadvertplayer = null;
                        }
                        else if (player.player.touchinput.ReleaseTapArray[0].X > 0f || player.inputmap.PressedThisFrame[0] || player.inputmap.PressedThisFrame[1])
                        {
                            player.inputmap.PressedThisFrame[1] = false;

                            // Analytics separate timeouts from other errors, and Quantonium
                            // adverts from card adverts, using QV.
                            if (tdadvertplayer.WasTimeout == true)
                            {
                                if (player.livestats.QV)
                                {
                                    AnnalyticsEvents.AdvertFunnel_FreeQuantoniumTimeOut(player);
                                }
                                else
                                {
                                    AnnalyticsEvents.AdvertFunnel_FreeCardTimeOut(player);
                                }
                            }
                            else
                            {
                                if (player.livestats.QV)
                                {
                                    AnnalyticsEvents.AdvertFunnel_FreeQuantoniumError(player);
                                }
                                else
                                {
                                    AnnalyticsEvents.AdvertFunnel_FreeCardError(player);
                                }
                            }

                            tdadvertplayer = null;
                        }
                    }
                    return;
                }

                // The tutorial gets DeltaTime by reference, so it can change the time step passed
                // to the particles and page updates below.
                TutorialManager.UpdateTutorialManager(ref DeltaTime, player);

                TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);

                if (topbarUI != null)
                {
                    topbarUI.UpdateTopBarUIManager(player, DeltaTime);
                }

                if (iapsidebarmanager != null)
                {
                    IAPPageType value = iapsidebarmanager.UpdateIAPSideBarManager(player, DeltaTime);
                    // Count means the sidebar made no selection this frame.
                    if (value != IAPPageType.Count)
                    {
                        if (value != Selected)
                        {
                            Selected = value;
                            // Rebuilding the summary restarts its slide-in lerp and creates a
                            // fresh page object.
                            summarymanager = new IAPSummaryManager(player, Selected);
                        }
                    }
                }

                if (startRestore == true)
                {
                    startRestore = false;
                    // The summary is not updated on the frame the restore wait starts.
                    iapwaitmanager = new IAPWaitManager(RESTORE_IDENTIFIER, player);
                }
                else
                {
                    summarymanager.UpdateIAPSummaryManager(DeltaTime, player, ref iapwaitmanager, ref tdadvertplayer);
                }

                if (iapwaitmanager == null)
                {
                    // Close only works with no wait or advert active. On battle pass pages, a
                    // close press that leaves a sub-view does not exit the store.
                    if (FeatureFlags.BlockIAPStoreExit == false && tdadvertplayer == null && close.UpdateCloseButton(new Vector2(0f, -20f), player))
                    {
                        if(Selected == IAPPageType.BattlePass && summarymanager.CheckBattlePassSubExit())
                        {

                        }
                        else
                        {
                            // Exiting is blocked while the free-card reminder or Quantonium advert
                            // highlight is showing. This matches the draw code, which clears the
                            // close button's hover state in those cases.
                            if (player.livestats.ShowFreeCardReminder == false && player.livestats.HighlightQuantoniumAdvert == false)
                            {
                                player.inputmap.ClearAllInput(player);
                                Game1.SetNextGameState(player.livestats.IAPPrevious);
                                Game1.screenfade.BeginFade(true);
                            }
                        }
                    }

                    // When store exit is blocked, the close button only works on the battle pass
                    // page, where it can back out of a sub-view.
                    if (FeatureFlags.BlockIAPStoreExit == true && tdadvertplayer == null && Selected == IAPPageType.BattlePass && close.UpdateCloseButton(new Vector2(0f, -20f), player))
                    {
                        summarymanager.CheckBattlePassSubExit();
                    }
                }
            }
        }

        PremiumBG premiumbg;

        /// <summary>
        /// Overlays are issued after the page content in this order: wait screen, then advert, then
        /// info popup.
        /// </summary>
        public void DrawIAPStoreManager(Player player)
        {
            if(premiumbg != null)
            {
                premiumbg.DrawPremiumBG();
            }
            else
            {
                bgimage.SetAllColours(1f, 0.6f, 0f);
                bgimage.DrawBGImage();
            }

            summarymanager.DrwIAPSummaryManager();

            if (DebugFlags.IsPremiumPCVersion == false)
            {
                TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointBlendBatch02);
            }

            // The top bar is hidden while either reminder highlight is showing.
            if (player.livestats.ShowFreeCardReminder == false && player.livestats.HighlightQuantoniumAdvert == false)
            {
                if (topbarUI != null)
                {
                    topbarUI.DrawTopBarUIManager();
                }
            }

            if (iapsidebarmanager != null)
            {
                iapsidebarmanager.DrawIAPSideBarManager(Selected, player);
            }

            if (FeatureFlags.BlockIAPStoreExit == false)
            {

                if(player.livestats.ShowFreeCardReminder == true || player.livestats.HighlightQuantoniumAdvert == true)
                {
                    close.MouseOver = false;
                }
                close.DrawCloseButton(new Vector2(0f, -20f), 1f);
            }

            TutorialManager.DrawTutorialManager();

            summarymanager.PostDrawIAPSummaryManager();

            if (iapwaitmanager != null)
            {
                iapwaitmanager.DrawIAPWaitManager(Vector2.Zero, AssetContainer.pointspritebatch05);
            }

            if (tdadvertplayer != null)
            {
                tdadvertplayer.DrawAdvertPlayer();
            }

            if(info != null)
            {
                info.DrawInformationManager(AssetContainer.pointspritebatch05);
            }
        }
    }

    /// <summary>
    /// Full-screen background used in place of BGImage in the premium PC version. The constructor
    /// argument selects a different source rectangle.
    /// </summary>
    class PremiumBG : GameObject
    {
        public PremiumBG(bool isRogueTower = false)
        {
            DrawRect = new Rectangle(513, 298, 448, 224);
            if (isRogueTower == true)
            {
                DrawRect = new Rectangle(513, 1025, 288, 256);
            }

            SetDrawOriginToCentre();

            vLocation = new Vector2(512f, 384f);
        }

        public void DrawPremiumBG()
        {
            // Scale is recomputed on every draw from the pixel-size helper with a target of 2.
            this.scale = RenderMath.GetPixelSizeBestMatch(2f);

            SetDrawOriginToCentre();
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
        }
    }
}
