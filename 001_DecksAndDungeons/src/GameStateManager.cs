/*
 * Drives the game's screens as a two-step state machine over the shared Game1.gamestate. Each
 * frame it advances the screen fade, applies any pending next-state request, pumps the server
 * queue and then runs the update of whichever screen the current state names. A set-up state
 * builds that screen's manager and normally moves straight on to the screen state, whose case
 * updates the manager on every later frame while DrawGameStateManager draws it with the fade on
 * top. A switch records the previous state, clears the request, drops most managers and starts the
 * fade back in. The update must run before the draw each frame, because drawing follows the state
 * the update recorded.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpringIAP;
using DecksAndDungeons.SplashScreen;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.DeckManagement;
using DecksAndDungeons.DeckManagement.CardFuseReveal;
using DecksAndDungeons.CardShop;
using DecksAndDungeons.CardShop.CardReveal;
using DecksAndDungeons.Collection;
using DecksAndDungeons.MonsterFusion;
using DecksAndDungeons.MonstersKills;
using DecksAndDungeons.Overworld;
using DecksAndDungeons.Home_Collection;
using DecksAndDungeons.Basement;
using DecksAndDungeons.BuyLand;
using DecksAndDungeons.NightTime;
using DecksAndDungeons.AuctionHouse;
using DecksAndDungeons.BarretsHouse;
using DecksAndDungeons.Settings;
using DecksAndDungeons.InternetTimeStatus;
using DecksAndDungeons.HK;
using DecksAndDungeons.DailyEvent;
using DecksAndDungeons.ChecUsedMonsters;
using DecksAndDungeons.FriendMonster;
using DecksAndDungeons.br;
using DecksAndDungeons.Tracker;
using DecksAndDungeons.Clan;
using DecksAndDungeons.NotificationState;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.TowerIntro;
using DecksAndDungeons.LevelSelect;
using DecksAndDungeons.Results;
using DecksAndDungeons.RewardScreen;
using DecksAndDungeons.ReputationMonsterReveal;
using DecksAndDungeons.Results.MonsterProgress;
using DecksAndDungeons.RogueFusion;
using DecksAndDungeons.DEMOComplete;
using DecksAndDungeons.PVPMainMenu;
using DecksAndDungeons.PVPPreview;
using DecksAndDungeons.PVPResults;
using DecksAndDungeons.PVPTestResults;
using DecksAndDungeons.PVPEventFlip;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.SelectMonsterInGame;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.IAPStore.IAPSUmmary.MNSTRIAP;
using DecksAndDungeons.BattlePass;
using DecksAndDungeons.EventSkin;

namespace DecksAndDungeons
{
    /// <summary>
    /// Runs one screen per game state. A SetUp state builds its screen's manager and moves on to
    /// the screen's own state, which updates and draws it. A screen asks for the next state with
    /// Game1.SetNextGameState and a fade to cover; the switch is made once the screen is covered
    /// (or at once with Game1.ForceSwitchToNextGameState), and the new screen fades in.
    /// </summary>
    class GameStateManager
    {
        /// <summary>
        /// The game's queue of server requests, made when the splash screen is left.
        /// </summary>
        internal static Server.SeverQueue.ServerRequestManager servercalls;

        /// <summary>
        /// Each manager field holds one screen: it is built in that screen's set-up case and,
        /// unless it is one of the kept managers, set back to null by SwitchToNextGameState when
        /// any other state is entered.
        /// </summary>
        SplashManager splashmanager;
        TitleScreenManager titlescreenmanager;
        DeckManagementManager deckmanagementmanager;
        FusionRevealManager fusionrevealmanager;
        CardShopManager cardshopmanager;
        OpenCards opencards;
        CollectionManager collectionmanager;
        MonsterFusionManager monsterfusionmanager;
        MonsterSkillsManager monsterskillsmanager;
        /// <summary>
        /// The overworld is kept while the buy-land, dailies and night screens are up: they draw
        /// over it and go back to its screen state, not its set-up. The auction house is kept while
        /// cards bought there are opened, which go back to its screen state.
        /// </summary>
        OverworldManager overworldmanager;
        /// <summary>
        /// Never set to null by the switch; a new manager replaces it only when AuctionHouseSetUp
        /// runs again.
        /// </summary>
        AuctionHouseManager auctionhousemanager;
        HomeCollectionManager homecollectionmanager;
        BasementManager basementmanager;
        /// <summary>
        /// Built as a separate screen, but drawn through DrawBuyLandManager with the kept overworld
        /// manager passed in.
        /// </summary>
        BuyLandManager buylandmanager;
        NightTime_Manager nighttimemanager;
        BarretsHouseManager barretshousemanager;
        SettingsManager settingsmanager;
        InternetTimeStatusManager internettimestatusmanager;
        HKViewManager hkviewmanager;
        /// <summary>
        /// Like BuyLand, drawn with the overworld manager passed in, so the overworld must still be
        /// set when Dailies is drawn.
        /// </summary>
        DailyEventMenu dailyeventmenu;
        /// <summary>
        /// The only screen built from the ContentManager rather than the player.
        /// </summary>
        DungeditorManager dungeditormanager;
        CheckUsedMonstersManager checkusedmonstersmanager;
        FriendMonsterManager friendmonstermanager;
        BRManager brmanager;
        TrackerViewManager trackerviewmanager;
        /// <summary>
        /// The guild event screen is kept while the reward screen its check-in and reward claim open is up:
        /// that screen goes back to ClanEventView, not its set-up.
        /// </summary>
        EventViewManager eventviewmanager;
        NotificationStateManager notificationstatemanager;
        TowerIntroManager towerintromanager;
        /// <summary>
        /// Level select is kept while the monster progress screen it opens is up, which goes back
        /// to its screen state, not its set-up.
        /// </summary>
        LevelSelectManager levelselectmanager;
        ResultsManager resultsmanager;
        RewardScreenManager rewardscreenmanager;
        RepMonsterManager repmonstermanager;
        /// <summary>
        /// Dropped on every switch even though level select, which opens it, is kept.
        /// </summary>
        MonsterProgressManager monsterprogressmanager;
        RogueFuseManager roguefusemanager;
        DemoCompletionManager democompletionmanager;
        /// <summary>
        /// The PVP menu is kept while the opponent preview it opens is up: the preview goes back
        /// to its screen state, not its set-up.
        /// </summary>
        PVPMainMenuManager pvpmainmenumanager;
        PVPPreviewManager pvppreviewmanager;
        PVPResultsManager pvpresultsmanager;
        PVPTestResultsManager pvptestresultsmanager;
        PVPEventFlipManager pvpeventflipmanager;
        /// <summary>
        /// Gameplay is kept while the screens it opens are up (deck, monster skills, pet switch,
        /// cards bought in a shop room): they go back to its screen state, not its set-up.
        /// </summary>
        GamePlayManager gameplaymanager;
        /// <summary>
        /// Works on the kept gameplay manager, which it receives both when built and on every
        /// update.
        /// </summary>
        SelectMonsterInGameManager selectmonsteringamemanager;
        IAPStoreManager iapstoremanager;
        BattlePassmanager battlepassmanager;
        /// <summary>
        /// The monster of the week on its own screen; a key purchase it starts waits here.
        /// </summary>
        MonsterOfTheWeekManager monsteroftheweekmanager;
        /// <summary>
        /// While this is non-null the monster of the week manager gets no update; the manager
        /// creates it through the ref argument of its update. It is cleared once the wait ends, or
        /// on any state switch.
        /// </summary>
        IAPWaitManager monsteroftheweekwait;
        EventSkinViewManager eventskinviewmanager;
        /// <summary>
        /// The screen whose update ran this frame, which is the one drawn: a screen is drawn only
        /// once it has been updated, so a set-up frame draws only the fade.
        /// </summary>
        GAMESTATE updatedstate;

        /// <summary>
        /// Starts at SplashScreenSetUp with no previous state and no pending request, so the first
        /// update builds the splash screen and nothing is switched.
        /// </summary>
        public GameStateManager()
        {
            Game1.gamestate = GAMESTATE.SplashScreenSetUp;
            Game1.Previousgamestate = GAMESTATE.None;
            Game1.SetNextGameState(GAMESTATE.None);
        }

        /// <summary>
        /// Per frame: fade first, then any pending switch, then server calls, then the current
        /// screen. The splash screen is the only screen given the whole players array; every other
        /// screen gets players[0].
        /// </summary>
        public void UpdateGameStateManager(float DeltaTime, Player[] players, ContentManager contentmanager, SpringIAPManager springiapmanager, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {
            // The fade is advanced before the switch check so that the covered test in
            // SwitchToNextGameState reads this frame's alpha and fade state.
            Game1.screenfade.UpdateScreenFade(DeltaTime);
            // The switch runs before the dispatch below, so on the frame a request is taken the
            // new set-up state already builds its manager in this same update.
            SwitchToNextGameState();
            // Queued server requests are started and their replies handled every frame, whatever the screen.
            if (servercalls != null) servercalls.UpdateServerCalls(DeltaTime, players[0]);

            // Taken before the dispatch, so a state change made during the dispatch (a set-up
            // moving on to its screen state, or a set-up sending the game elsewhere) shows up in
            // drawing only from the next frame.
            updatedstate = Game1.gamestate;
            // Each set-up case builds its manager and, in most cases, moves directly to the
            // matching screen state. The screen's first update therefore runs on the frame after
            // its set-up, while the fade-in begun by the switch is already running.
            switch (Game1.gamestate)
            {
                case GAMESTATE.SplashScreenSetUp:
                    // SplashManager sets the state to SplashScreen itself.
                    splashmanager = new SplashManager();
                    break;
                case GAMESTATE.SplashScreen:
                    // The splash screen also gets the ContentManager and graphics objects, which
                    // suggests that content loading and graphics set-up start here. Its own code
                    // leaves this state.
                    splashmanager.UpdateSplashManager(players, contentmanager, DeltaTime, graphics, _GraphicsDevice);
                    break;
                case GAMESTATE.TitleScreenSetUp:
                    titlescreenmanager = new TitleScreenManager();
                    Game1.gamestate = GAMESTATE.TitleScreen;
                    break;
                case GAMESTATE.TitleScreen:
                    titlescreenmanager.UpdateTitleScreenManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.DeckManagementSetUp:
                    deckmanagementmanager = new DeckManagementManager(players[0]);
                    Game1.gamestate = GAMESTATE.DeckManagement;
                    break;
                case GAMESTATE.DeckManagement:
                    deckmanagementmanager.UpdateDeckManagementManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.CardFusionRevealSetUp:
                    fusionrevealmanager = new FusionRevealManager();
                    Game1.gamestate = GAMESTATE.CardFusionReveal;
                    break;
                case GAMESTATE.CardFusionReveal:
                    fusionrevealmanager.UpdateFusionRevealManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.CardShopSetUp:
                    cardshopmanager = new CardShopManager();
                    Game1.gamestate = GAMESTATE.CardShop;
                    break;
                case GAMESTATE.CardShop:
                    cardshopmanager.UpdateCardShopManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.OpenCardsSetUp:
                    opencards = new OpenCards(players[0]);
                    Game1.gamestate = GAMESTATE.OpenCards;
                    break;
                case GAMESTATE.OpenCards:
                    opencards.UpdateOpenCards(DeltaTime, players[0]);
                    break;
                case GAMESTATE.CollectionViewSetUp:
                    collectionmanager = new CollectionManager(players[0]);
                    Game1.gamestate = GAMESTATE.CollectionView;
                    break;
                case GAMESTATE.CollectionView:
                    collectionmanager.UpdateCollectionManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.MonsterFusionSetUp:
                    monsterfusionmanager = new MonsterFusionManager(players[0]);
                    Game1.gamestate = GAMESTATE.MonsterFusion;
                    break;
                case GAMESTATE.MonsterFusion:
                    monsterfusionmanager.UpdateMonsterFusionManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.MonsterSkillSetUp:
                    monsterskillsmanager = new MonsterSkillsManager(players[0]);
                    Game1.gamestate = GAMESTATE.MonsterSkill;
                    break;
                case GAMESTATE.MonsterSkill:
                    monsterskillsmanager.UpdateMonsterSkillsManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.OverWorldSetUp:
                    overworldmanager = new OverworldManager(players[0]);
                    // The overworld may send the game on to another set-up state as it is built.
                    if (Game1.gamestate == GAMESTATE.OverWorldSetUp)
                    {
                        Game1.gamestate = GAMESTATE.OverWorld;
                    }
                    break;
                case GAMESTATE.OverWorld:
                    overworldmanager.UpdateOverworldManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.HomeHouseSetUp:
                    homecollectionmanager = new HomeCollectionManager(players[0]);
                    Game1.gamestate = GAMESTATE.HomeHouse;
                    break;
                case GAMESTATE.HomeHouse:
                    homecollectionmanager.UpdateHomeCollectionManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.BasementSetUp:
                    basementmanager = new BasementManager(players[0]);
                    Game1.gamestate = GAMESTATE.Basement;
                    break;
                case GAMESTATE.Basement:
                    basementmanager.UpdateBasementManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.BuyLandSetUp:
                    buylandmanager = new BuyLandManager(players[0]);
                    Game1.gamestate = GAMESTATE.BuyLand;
                    break;
                case GAMESTATE.BuyLand:
                    buylandmanager.UpdateBuyLandManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.NightTimeSetUp:
                    nighttimemanager = new NightTime_Manager(players[0]);
                    Game1.gamestate = GAMESTATE.NightTime;
                    break;
                case GAMESTATE.NightTime:
                    nighttimemanager.UpdateNightTimeManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.AuctionHouseSetUp:
                    auctionhousemanager = new AuctionHouseManager(players[0]);
                    Game1.gamestate = GAMESTATE.AuctionHouse;
                    break;
                case GAMESTATE.AuctionHouse:
                    auctionhousemanager.UpdateAuctionHouseManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.BarretsHouseSetUp:
                    barretshousemanager = new BarretsHouseManager(players[0]);
                    Game1.gamestate = GAMESTATE.BarretsHouse;
                    break;
                case GAMESTATE.BarretsHouse:
                    barretshousemanager.UpdateBarretsHouseManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.SettingsSetUp:
                    settingsmanager = new SettingsManager(players[0]);
                    Game1.gamestate = GAMESTATE.Settings;
                    break;
                case GAMESTATE.Settings:
                    // The settings screen is the only screen other than the splash screen that
                    // receives the GraphicsDeviceManager and GraphicsDevice.
                    settingsmanager.UpdatSettingsManager(DeltaTime, players[0], graphics, _GraphicsDevice);
                    break;
                case GAMESTATE.InternetTimeGetSetUp:
                    internettimestatusmanager = new InternetTimeStatusManager();
                    Game1.gamestate = GAMESTATE.InternetTimeGet;
                    break;
                case GAMESTATE.InternetTimeGet:
                    internettimestatusmanager.UpdateInternetTimeStatusManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.HackSetUp:
                    hkviewmanager = new HKViewManager();
                    Game1.gamestate = GAMESTATE.Hack;
                    break;
                case GAMESTATE.Hack:
                    hkviewmanager.UpdateHKViewManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.DailiesSetUp:
                    dailyeventmenu = new DailyEventMenu(players[0]);
                    Game1.gamestate = GAMESTATE.Dailies;
                    break;
                case GAMESTATE.Dailies:
                    dailyeventmenu.UpdateDailyEventMenu(DeltaTime, players[0]);
                    break;
                case GAMESTATE.DungeonEditorSetUp:
                    // The editor is built from the ContentManager and, unlike the other screens,
                    // gets no player when it is built.
                    dungeditormanager = new DungeditorManager(contentmanager);
                    Game1.gamestate = GAMESTATE.DungeonEditor;
                    break;
                case GAMESTATE.DungeonEditor:
                    dungeditormanager.UpdateDungeditor(players[0], DeltaTime);
                    break;
                case GAMESTATE.FriendMonsterSetUp:
                    friendmonstermanager = new FriendMonsterManager(players[0]);
                    Game1.gamestate = GAMESTATE.FriendMonster;
                    break;
                case GAMESTATE.FriendMonster:
                    friendmonstermanager.UpdateFriendMonsterManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.CheckFriendsUsedMyMonsterSetUp:
                    checkusedmonstersmanager = new CheckUsedMonstersManager(players[0]);
                    Game1.gamestate = GAMESTATE.CheckFriendsUsedMyMonster;
                    break;
                case GAMESTATE.CheckFriendsUsedMyMonster:
                    checkusedmonstersmanager.UpdateCheckUsedMonstersManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.BrSetUp:
                    brmanager = new BRManager(players[0]);
                    Game1.gamestate = GAMESTATE.Br;
                    break;
                case GAMESTATE.Br:
                    brmanager.UpdateBRManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.TrackerHomeSetUp:
                    trackerviewmanager = new TrackerViewManager(players[0]);
                    Game1.gamestate = GAMESTATE.TrackerHome;
                    break;
                case GAMESTATE.TrackerHome:
                    trackerviewmanager.UpdateTrackerViewManager(DeltaTime, players[0]);
                    break;
                // The manager built here is kept across switches: it is not nulled, so it stays
                // while the reward screen it opens is up, and it is replaced only when this set-up
                // runs again.
                case GAMESTATE.ClanEventViewSetup:
                    // The guild event screen shows the clan check-in event (the one master event the data names).
                    eventviewmanager = new EventViewManager(players[0], LiveServiceEventData.DND_ClanCheckInMasterID, LiveServiceEventTYPE.CHECKIN_EVENT);
                    Game1.gamestate = GAMESTATE.ClanEventView;
                    break;
                case GAMESTATE.ClanEventView:
                    eventviewmanager.UpdateEventViewManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.NotificationSetUp:
                    notificationstatemanager = new NotificationStateManager();
                    Game1.gamestate = GAMESTATE.Notification;
                    break;
                case GAMESTATE.Notification:
                    notificationstatemanager.UpdateNotificationStateManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.TowerIntroSetUp:
                    towerintromanager = new TowerIntroManager(players[0]);
                    Game1.gamestate = GAMESTATE.TowerIntro;
                    break;
                case GAMESTATE.TowerIntro:
                    towerintromanager.UpdateTowerIntroManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.LevelSelectSetUp:
                    // Not nulled by the switch, so after the monster progress screen returns to
                    // LevelSelect this same instance resumes.
                    levelselectmanager = new LevelSelectManager(players[0]);
                    Game1.gamestate = GAMESTATE.LevelSelect;
                    break;
                case GAMESTATE.LevelSelect:
                    levelselectmanager.UpdateLevelSelectManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.GameResultsSetUp:
                    resultsmanager = new ResultsManager(players[0]);
                    Game1.gamestate = GAMESTATE.GameResults;
                    break;
                case GAMESTATE.GameResults:
                    resultsmanager.UpdateResultsManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.RewardSetUp:
                    rewardscreenmanager = new RewardScreenManager(players[0]);
                    // With no reward to show, the reward screen sends the game back to the title as it is built.
                    if (Game1.gamestate == GAMESTATE.RewardSetUp)
                    {
                        Game1.gamestate = GAMESTATE.Reward;
                    }
                    break;
                case GAMESTATE.Reward:
                    rewardscreenmanager.UpdateRewardScreenManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.ReputationNewMonsterSetup:
                    repmonstermanager = new RepMonsterManager(players[0]);
                    Game1.gamestate = GAMESTATE.ReputationNewMonster;
                    break;
                case GAMESTATE.ReputationNewMonster:
                    repmonstermanager.UpdateRepMonsterManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.MonsterProgressSetUp:
                    monsterprogressmanager = new MonsterProgressManager(players[0]);
                    Game1.gamestate = GAMESTATE.MonsterProgress;
                    break;
                case GAMESTATE.MonsterProgress:
                    monsterprogressmanager.UpdateMonsterProgressManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.RogueFusionSetUp:
                    roguefusemanager = new RogueFuseManager(players[0]);
                    Game1.gamestate = GAMESTATE.RogueFusion;
                    break;
                case GAMESTATE.RogueFusion:
                    roguefusemanager.UpdateRogueFuseManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.DemoOutroSetUp:
                    democompletionmanager = new DemoCompletionManager(players[0]);
                    Game1.gamestate = GAMESTATE.DemoOutro;
                    break;
                case GAMESTATE.DemoOutro:
                    democompletionmanager.UpdateDemoCompletionManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.PVPMenuSetUp:
                    // A new menu manager replaces any kept one only when PVPMenuSetUp itself runs.
                    // A return from the preview straight to PVPMenu reuses the old one.
                    pvpmainmenumanager = new PVPMainMenuManager(players[0]);
                    Game1.gamestate = GAMESTATE.PVPMenu;
                    break;
                case GAMESTATE.PVPMenu:
                    pvpmainmenumanager.UpdatePVPMainMenu(players[0], DeltaTime);
                    break;
                case GAMESTATE.PVPPreviewSetUp:
                    pvppreviewmanager = new PVPPreviewManager(players[0]);
                    Game1.gamestate = GAMESTATE.PVPPreview;
                    break;
                case GAMESTATE.PVPPreview:
                    pvppreviewmanager.UpdatePVPPreviewManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.PVPResultsSetUp:
                    pvpresultsmanager = new PVPResultsManager(players[0]);
                    Game1.gamestate = GAMESTATE.PVPResults;
                    break;
                case GAMESTATE.PVPResults:
                    pvpresultsmanager.UpdatePVPResultsManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.PVPTestResultsSetUp:
                    pvptestresultsmanager = new PVPTestResultsManager(players[0]);
                    Game1.gamestate = GAMESTATE.PVPTestResults;
                    break;
                case GAMESTATE.PVPTestResults:
                    pvptestresultsmanager.UpdatePVPTestResultsManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.PVPEventFlipSetUp:
                    pvpeventflipmanager = new PVPEventFlipManager(players[0]);
                    Game1.gamestate = GAMESTATE.PVPEventFlip;
                    break;
                case GAMESTATE.PVPEventFlip:
                    pvpeventflipmanager.UpdatePVPEventFlipManager(DeltaTime, players[0]);
                    break;
                case GAMESTATE.GamePlaySetUp:
                    // The gameplay manager is never nulled by the switch. A later GamePlaySetUp
                    // starts a new game manager, while a return to GamePlay resumes the one kept
                    // here.
                    gameplaymanager = new GamePlayManager(players[0]);
                    Game1.gamestate = GAMESTATE.GamePlay;
                    break;
                case GAMESTATE.GamePlay:
                    gameplaymanager.UpdateGamePlayManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.SelectAlternateMonsterSetUp:
                    // The pet switch screen is handed the live gameplay manager, so any changes it
                    // makes apply to the game in progress rather than to a copy made here.
                    selectmonsteringamemanager = new SelectMonsterInGameManager(players[0], gameplaymanager);
                    Game1.gamestate = GAMESTATE.SelectAlternateMonster;
                    break;
                case GAMESTATE.SelectAlternateMonster:
                    selectmonsteringamemanager.UpdateSelectMonsterInGameManager(DeltaTime, players[0], gameplaymanager);
                    break;
                case GAMESTATE.IAPStoreSetUp:
                    iapstoremanager = new IAPStoreManager(players[0]);
                    Game1.gamestate = GAMESTATE.IAPStore;
                    break;
                case GAMESTATE.IAPStore:
                    iapstoremanager.UpdateIAPStoreManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.BattlePassViewSetUp:
                    // The battle pass manager is built and updated without the player or the frame
                    // time.
                    battlepassmanager = new BattlePassmanager();
                    Game1.gamestate = GAMESTATE.BattlePassView;
                    break;
                case GAMESTATE.BattlePassView:
                    battlepassmanager.UpdateBattlePassmanager();
                    break;
                case GAMESTATE.MonsterOfTheWeekSetUp:
                    monsteroftheweekmanager = new MonsterOfTheWeekManager(players[0], true);
                    Game1.gamestate = GAMESTATE.MonsterOfTheWeek;
                    break;
                case GAMESTATE.MonsterOfTheWeek:
                    // As in the store: while a purchase waits, only the wait runs; a tap clears its message.
                    if (monsteroftheweekwait != null)
                    {
                        monsteroftheweekwait.UpdateIAPWaitManager(DeltaTime, players[0]);
                        // The wait is dismissed once it is no longer active and either it asks not
                        // to wait for input, or a release tap is recorded with X above zero. A
                        // release at X of exactly 0 does not count as a tap.
                        if (!monsteroftheweekwait.IsActive && (monsteroftheweekwait.IsDone_DontWaitForInput || players[0].player.touchinput.ReleaseTapArray[0].X > 0f))
                        {
                            // A stored purchase check runs only on the automatic dismissal. A tap
                            // that clears a message runs no check.
                            if (monsteroftheweekwait.IsDone_DontWaitForInput)
                            {
                                Utils.IAPHolder.CheckPurchases(SpringIAPManager.Instance, players[0]);
                            }
                            // Clearing the field lets the manager update again from the next
                            // frame.
                            monsteroftheweekwait = null;
                        }
                        break;
                    }
                    // The wait is passed by ref so the manager can create it when a purchase
                    // begins. The same position is given to the draw call, and the two must stay
                    // in step.
                    monsteroftheweekmanager.UpdateMonsterOfTheWeek(DeltaTime, players[0], new Vector2(512f, 384f), ref monsteroftheweekwait);
                    break;
                case GAMESTATE.SkinEventSetUp:
                    // Unlike the other set-ups, this case also updates the new screen in the frame
                    // it is built, as well as on every SkinEvent frame.
                    eventskinviewmanager = new EventSkinViewManager(players[0]);
                    Game1.gamestate = GAMESTATE.SkinEvent;
                    // Its time text is made by its update, and it is drawn this same frame.
                    eventskinviewmanager.UpdateEventSkinViewManager(players[0], DeltaTime);
                    break;
                case GAMESTATE.SkinEvent:
                    eventskinviewmanager.UpdateEventSkinViewManager(players[0], DeltaTime);
                    break;
            }
        }

        /// <summary>
        /// The screen being left is dropped when the next one is set up.
        /// </summary>
        void SwitchToNextGameState()
        {
            // A request is left pending until the screen is covered, or until a forced switch is
            // asked for.
            GAMESTATE next = Game1.GetNextGameState();
            if (next == GAMESTATE.None)
            {
                // With nothing pending, a leftover force flag is cleared. Otherwise it would make
                // the next request switch at once, without waiting for the fade to cover.
                Game1.ForceSwitchToNextGameState = false;
                return;
            }
            // The screen counts as covered only once the fade has stopped and reached full alpha.
            // For example, fAlpha 0.6 while fading does not switch; the first frame with the fade
            // stopped at 1.0 does. A stopped fade below 1.0 never switches unless forced.
            bool Covered = !Game1.screenfade.FadeActive && Game1.screenfade.fAlpha >= 1f;
            if (!Covered && !Game1.ForceSwitchToNextGameState)
            {
                return;
            }
            // The force is one-shot: it is cleared before switching so that it applies to this
            // request only.
            Game1.ForceSwitchToNextGameState = false;
            // The previous state is recorded before the store check below, so the check can see
            // that the store is being left.
            Game1.Previousgamestate = Game1.gamestate;
            Game1.gamestate = next;
            // Clearing the request makes the switch happen once. A screen asks again through
            // SetNextGameState for the next one.
            Game1.SetNextGameState(GAMESTATE.None);
            // The store goes back to the screen it was opened from (IAPPrevious) by that screen's
            // own state, so every screen is kept while the store is up.
            if (next == GAMESTATE.IAPStoreSetUp || Game1.Previousgamestate == GAMESTATE.IAPStore)
            {
                // Returns before the drop list. For example, CardShop opening the store keeps
                // cardshopmanager, and on leaving the store to CardShop the same manager resumes
                // without a rebuild. The store manager itself also survives and is replaced at the
                // next IAPStoreSetUp.
                Game1.screenfade.BeginFade(false);
                return;
            }
            // This list leaves out the overworld, auction house, guild event view, level select
            // and gameplay managers, so those persist across every switch. Each is replaced only
            // when its own set-up case runs.
            splashmanager = null;
            titlescreenmanager = null;
            deckmanagementmanager = null;
            fusionrevealmanager = null;
            cardshopmanager = null;
            opencards = null;
            collectionmanager = null;
            monsterfusionmanager = null;
            monsterskillsmanager = null;
            homecollectionmanager = null;
            basementmanager = null;
            buylandmanager = null;
            nighttimemanager = null;
            barretshousemanager = null;
            settingsmanager = null;
            internettimestatusmanager = null;
            hkviewmanager = null;
            dailyeventmenu = null;
            dungeditormanager = null;
            checkusedmonstersmanager = null;
            friendmonstermanager = null;
            brmanager = null;
            trackerviewmanager = null;
            notificationstatemanager = null;
            towerintromanager = null;
            resultsmanager = null;
            rewardscreenmanager = null;
            repmonstermanager = null;
            monsterprogressmanager = null;
            roguefusemanager = null;
            democompletionmanager = null;
            // The PVP menu is kept when going to its preview or back to its own screen state, so
            // the preview can return to it. Any other destination drops it.
            if (next != GAMESTATE.PVPPreviewSetUp && next != GAMESTATE.PVPMenu) pvpmainmenumanager = null;
            pvppreviewmanager = null;
            pvpresultsmanager = null;
            pvptestresultsmanager = null;
            pvpeventflipmanager = null;
            selectmonsteringamemanager = null;
            iapstoremanager = null;
            battlepassmanager = null;
            monsteroftheweekmanager = null;
            // Any pending purchase wait is dropped together with the monster of the week screen,
            // so a new visit starts without one.
            monsteroftheweekwait = null;
            eventskinviewmanager = null;
            // Each switch that reaches this point starts the fade back in, the same call the store
            // path makes.
            Game1.screenfade.BeginFade(false);
        }

        /// <summary>
        /// Set-up states and None have no case here, so on those frames only the fade is drawn.
        /// Each drawn case relies on the manager that its update case built on an earlier frame.
        /// </summary>
        public void DrawGameStateManager(Player player, float DeltaTime)
        {
            switch (updatedstate)
            {
                case GAMESTATE.SplashScreen:
                    splashmanager.DrawSplashManager();
                    break;
                case GAMESTATE.TitleScreen:
                    titlescreenmanager.DrawTitleScreenManager();
                    break;
                case GAMESTATE.DeckManagement:
                    deckmanagementmanager.DrawDeckManagementManager();
                    break;
                case GAMESTATE.CardFusionReveal:
                    fusionrevealmanager.DrawFusionRevealManager();
                    break;
                case GAMESTATE.CardShop:
                    cardshopmanager.DrawCardShopManager();
                    break;
                case GAMESTATE.OpenCards:
                    opencards.DrawOpenCards();
                    break;
                case GAMESTATE.CollectionView:
                    collectionmanager.DrawCollectionManager();
                    break;
                case GAMESTATE.MonsterFusion:
                    monsterfusionmanager.DrawMonsterFusionManager();
                    break;
                case GAMESTATE.MonsterSkill:
                    monsterskillsmanager.DrawMonsterSkillsManager();
                    break;
                case GAMESTATE.OverWorld:
                    overworldmanager.DrawOverworldManager();
                    break;
                case GAMESTATE.HomeHouse:
                    homecollectionmanager.DrawHomeCollectionManager();
                    break;
                case GAMESTATE.Basement:
                    basementmanager.DrawBasementManager();
                    break;
                case GAMESTATE.BuyLand:
                    // The buy-land screen is given the kept overworld manager so it can draw over
                    // it. That manager must not have been dropped by the switch.
                    buylandmanager.DrawBuyLandManager(overworldmanager);
                    break;
                case GAMESTATE.NightTime:
                    nighttimemanager.DrawNightTimeManager();
                    break;
                case GAMESTATE.AuctionHouse:
                    auctionhousemanager.DrawAuctionHouseManager();
                    break;
                case GAMESTATE.BarretsHouse:
                    barretshousemanager.DrawBarretsHouseManager();
                    break;
                case GAMESTATE.Settings:
                    settingsmanager.DrawSettingsManagerr();
                    break;
                case GAMESTATE.InternetTimeGet:
                    internettimestatusmanager.DrawInternetTimeStatusManager();
                    break;
                case GAMESTATE.Hack:
                    hkviewmanager.DrawHKViewManager();
                    break;
                case GAMESTATE.Dailies:
                    dailyeventmenu.DrawDailyEventMenu(overworldmanager);
                    break;
                case GAMESTATE.DungeonEditor:
                    dungeditormanager.DrawDungeditor();
                    break;
                case GAMESTATE.FriendMonster:
                    friendmonstermanager.DrawFriendMonsterManager();
                    break;
                case GAMESTATE.CheckFriendsUsedMyMonster:
                    checkusedmonstersmanager.DrawCheckUsedMonstersManager();
                    break;
                case GAMESTATE.Br:
                    brmanager.DrawBRManager();
                    break;
                case GAMESTATE.TrackerHome:
                    trackerviewmanager.DrawTrackerViewManager();
                    break;
                case GAMESTATE.ClanEventView:
                    eventviewmanager.DrawEventViewManager();
                    break;
                case GAMESTATE.Notification:
                    notificationstatemanager.DrawNotificationStateManager();
                    break;
                case GAMESTATE.TowerIntro:
                    towerintromanager.DrawTowerIntroManager();
                    break;
                case GAMESTATE.LevelSelect:
                    levelselectmanager.DrawLevelSelectManager();
                    break;
                case GAMESTATE.GameResults:
                    resultsmanager.DrawResultsManager();
                    break;
                case GAMESTATE.Reward:
                    rewardscreenmanager.DrawRewardScreenManager();
                    break;
                case GAMESTATE.ReputationNewMonster:
                    repmonstermanager.DrawRepMonsterManager();
                    break;
                case GAMESTATE.MonsterProgress:
                    monsterprogressmanager.DrawMonsterProgressManager();
                    break;
                case GAMESTATE.RogueFusion:
                    roguefusemanager.DrawRogueFuseManager();
                    break;
                case GAMESTATE.DemoOutro:
                    democompletionmanager.DrawDemoCompletionManager();
                    break;
                case GAMESTATE.PVPMenu:
                    pvpmainmenumanager.DrawPVPMainMenu();
                    break;
                case GAMESTATE.PVPPreview:
                    pvppreviewmanager.DrawPVPPreviewManager();
                    break;
                case GAMESTATE.PVPResults:
                    pvpresultsmanager.DrawPVPResultsManager();
                    break;
                case GAMESTATE.PVPTestResults:
                    pvptestresultsmanager.DrawPVPTestResultsManager();
                    break;
                case GAMESTATE.PVPEventFlip:
                    pvpeventflipmanager.DrawPVPEventFlipManager();
                    break;
                case GAMESTATE.GamePlay:
                    gameplaymanager.DrawGamePlayManager();
                    break;
                case GAMESTATE.SelectAlternateMonster:
                    // The pet switch slides in over the room.
                    gameplaymanager.DrawGamePlayManager();
                    selectmonsteringamemanager.DrawSelectMonsterInGameManager();
                    break;
                case GAMESTATE.IAPStore:
                    // The store is the only screen that is given the player when it is drawn.
                    iapstoremanager.DrawIAPStoreManager(player);
                    break;
                case GAMESTATE.BattlePassView:
                    battlepassmanager.DrawBattlePassmanager();
                    break;
                case GAMESTATE.MonsterOfTheWeek:
                    // This must use the same position that its update gets, so that input and
                    // drawing line up.
                    monsteroftheweekmanager.DrawMonsterOfTheWeek(new Vector2(512f, 384f));
                    if (monsteroftheweekwait != null)
                    {
                        // The purchase wait is drawn after the screen, so its message sits over
                        // the monster of the week.
                        monsteroftheweekwait.DrawIAPWaitManager(Vector2.Zero, AssetContainer.pointspritebatch05);
                    }
                    break;
                case GAMESTATE.SkinEvent:
                    eventskinviewmanager.DrawEventSkinViewManager();
                    break;
            }
            // The fade is drawn after every screen so that it covers whatever was drawn. This is
            // what hides the switch at full alpha.
            Game1.screenfade.DrawScreenFade(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet);
        }
    }
}
