/*
 * Runs the PVP menu screen as a small state machine. The constructor picks a starting PVPViewState
 * from the player's progress and flags, StartState builds the sub-manager for that state, and
 * UpdatePVPMainMenu and DrawPVPMainMenu pass each frame to it. Every move between views goes
 * through the shared BlackOut overlay: a sub-manager or the close button sets nextstate and starts
 * a fade to black, and once the overlay is fully opaque the state is swapped, the new sub-manager
 * is built and the overlay fades back out. Two screens take over before any of this: a GetTheTime
 * screen when the current time can't be obtained, and a YouMustSignInManager when it reports
 * itself active. Leaving the menu means setting Game1's next game state and starting the global
 * screen fade.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PVPMainMenu.CutSceneThing;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder;
using DecksAndDungeons.PVPMainMenu.FindBattle;
using DecksAndDungeons.PVPMainMenu.HallOfHeroes;
using DecksAndDungeons.PVPMainMenu.LeaderBoards;
using DecksAndDungeons.PVPMainMenu.MainView;
using DecksAndDungeons.PVPMainMenu.NoTime;
using DecksAndDungeons.PVPMainMenu.ProfilePicture;
using DecksAndDungeons.PVPMainMenu.PVPProgress;
using DecksAndDungeons.PVPMainMenu.Rewards;
using DecksAndDungeons.PVPMainMenu.SignIn;
using DecksAndDungeons.PVPMainMenu.ViewArmy;
using DecksAndDungeons.Server.SeverQueue;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using Spring.Comms;
using System;
using System.Linq;

namespace DecksAndDungeons.PVPMainMenu
{
    class PVPMainMenuManager
    {
     

        BGImage background;

        CloseButton close;
        ScreenHeading screen;

        /// <summary>
        /// State whose sub-manager is updated and drawn. The sub-manager fields for other states
        /// may be null or hold objects left from an earlier visit, so only the one matching this
        /// value is touched.
        /// </summary>
        PVPViewState currentstate;
        /// <summary>
        /// State to switch to once the blackout is fully opaque; it is read only at that moment in
        /// UpdatePVPMainMenu.
        /// </summary>
        PVPViewState nextstate;

        /// <summary>
        /// Full-screen overlay used for every view change. Input and sub-manager updates run only
        /// while its alpha is exactly 0.
        /// </summary>
        BlackOut blackout;

        PVPRecordsManager pvprecordsmanager;
        CutSceneManager ctscenemanager;
        MainViewManager mainview;
        LeaderBoardManager leaderboards;
        ArmyViewManager armyviewer;
        HallOfHeroesManager hallofheroes;
        BattleFinderManager battlefindermanger;
        DungeonBuildManager dungeonbuilder;
        YouMustSignInManager youmustsigninmanager;
        RewardsManager rewardsmanager;
        ProfilePictureManager profilemanager;
        /// <summary>
        /// Non-null only when the constructor could not get the current time. While it is set,
        /// update and draw show only this screen, and every other field except background stays
        /// unassigned.
        /// </summary>
        GetTheTime getthetime;
        public PVPMainMenuManager(Player player) {

            background = new BGImage();



           
                

            bool outgood;
            // This time lookup gates the whole menu. On failure the constructor returns early and
            // leaves blackout, close, screen and all sub-managers null, which is why update and
            // draw test getthetime first.
            Game1.timemanager.GetDateTimeNow(out outgood, false);

            if (!outgood)
            {
                getthetime = new GetTheTime(player);
                background.SetAllColours(0.5f,0.1f,1f);
                return;
            }

            // Check needed to show the intro
            if (!player.stats.PVPUnlocked())
            {
                // PVP is not unlocked yet, so only the intro cut scene is shown. When it ends,
                // UpdatePVPMainMenu sends the player back to level select unless PVP has been
                // unlocked by then.
                currentstate = PVPViewState.CutSceneThing;
                // Created before StartState because StartState reads the blackout's alpha.
                // Starting at 0 means no fade is under way.
                blackout = new BlackOut(768f);
                blackout.SetAlpha(0f);
                
                StartState(player);

                close = new CloseButton();
                screen = new ScreenHeading(GalvoVio.Localization.Localization.GetText(1067), 256, false);
            }
            else
            {
               bool hastimed;
                Game1.timemanager.GetDateTimeNow(out hastimed, false);
                if (!hastimed)
                {
                    // If the first lookup, with false as its second argument, reports no time, it
                    // is repeated with true.
                    Game1.timemanager.GetDateTimeNow(out hastimed,true);
                }

                // WELCOME TO THE CRAZY LAND! WHERE YOU NEED TO CHECK IF WE NEED TO SEE THE REWARDS/ MONSTERS. SOUND CRAP! 
                bool NeedsToClaimReawards = false;
                // Set when the player's PVP data needs archiving. Further down, this diverts to
                // the PVPEventFlipSetUp game state instead of only opening a view.
                if (player.pvpstuff.CheckNeedsToArchive())
                {
                     NeedsToClaimReawards = true;
                }
                bool HasUploadedNest = false;


                

                // Resubmits the monster party when one was uploaded before but not for the current
                // event, and only if no other server request is running. HasUploadedNest records
                // that a submission was started, so the records check below is skipped for this
                // visit.
                if (player.pvpstuff.HasUploadedAnArmy)
                {
                    if (!player.pvpstuff.GetHasUploadedArmyThisEvent())
                    {
                        if (ServerRequestManager.currentserveraction == CurrentServerAction.None)
                        {
                            HasUploadedNest = true;
                            bool outsomething;
                            bool ss;
                            ServerRequestManager.PVP_SubmitMonsterParty(player, out outsomething, out ss, true);
                        }
                    }
                  
                }
                


                // The sign-in screen is kept only if it reports itself active. When kept, it
                // blocks all menu input in update and also skips the rewards and records redirects
                // below.
                youmustsigninmanager = new YouMustSignInManager(player);
                if (!youmustsigninmanager.IsActive)
                {
                    youmustsigninmanager = null;
                }
                

                blackout = new BlackOut(768f);
                blackout.SetAlpha(0f);

                

                // Replaces the background created at the top of the constructor.
                background = new BGImage();

                close = new CloseButton();
                screen = new ScreenHeading(GalvoVio.Localization.Localization.GetText(1067), 256, false);
                // The state is chosen in layers. The intro is set first, GoStraightToPVPMenu then
                // overrides it with BuildDungeon, and BattleRecords can still override it after
                // that. If none applies, currentstate keeps the field's default enum value.
                if (!player.pvpstuff.HasShownIntro)
                {
                    currentstate = PVPViewState.CutSceneThing;
                        
                }
                if (player.livestats.GoStraightToPVPMenu)
                {
                    currentstate = PVPViewState.BuildDungeon;
                    // This flag works once and is cleared as soon as it is read.
                    player.livestats.GoStraightToPVPMenu = false;
                }
                else
                {
                    if (youmustsigninmanager == null)
                    {
                        if (NeedsToClaimReawards)
                        {
                            // The guard sets the game state and forces the switch only once, even
                            // if the menu is rebuilt. StartState below still builds the view for
                            // currentstate.
                            if (Game1.GetNextGameState() != GAMESTATE.PVPEventFlipSetUp)
                            {
                                Game1.SetNextGameState(GAMESTATE.PVPEventFlipSetUp);

                                Game1.ForceSwitchToNextGameState = true;
                            }
                        }
                        else
                        {
                            // Records open when the player data says new records are due, unless a
                            // party submission was just started. They also open whenever
                            // GoToRecords asks for them.
                            if ((!HasUploadedNest && player.pvpstuff.CheckNeedsToGetREcords(player)) || player.livestats.GoToRecords)
                            {
                                currentstate = PVPViewState.BattleRecords;
                            }
                        }
                    }
                }
                StartState(player);
                // Cleared after StartState, so it applies to this visit only.
                player.livestats.GoToRecords = false;
            }

        }

     
     
        /// <summary>
        /// Builds the sub-manager for currentstate. Every call creates a new one, so returning to a
        /// view starts it fresh. Main also checks for a server sync problem and, if it finds one,
        /// leaves for PVPEventFlipSetUp behind a screen fade.
        /// </summary>
        void StartState(Player player) {

            switch (currentstate)
            {

                case PVPViewState.Main:
                    mainview = new MainViewManager(player);

                    if (player.pvpstuff.CheckForServerSynchIssue())
                    {
                        // The next-state guard stops the fade and forced switch from starting
                        // again each time Main is entered.
                        if (Game1.GetNextGameState() != GAMESTATE.PVPEventFlipSetUp)
                        {
                            Game1.SetNextGameState(GAMESTATE.PVPEventFlipSetUp);
                            Game1.screenfade.BeginFade(true);
                            Game1.ForceSwitchToNextGameState = true;
                        }
                    }
                        break;
                case PVPViewState.ViewArmy:
                    armyviewer = new ArmyViewManager(player,false); break;
                case PVPViewState.BattlHunt:
                    battlefindermanger = new BattleFinderManager(player); break;
                case PVPViewState.BattleRecords:
                    pvprecordsmanager = new PVPRecordsManager(player); break;
                case PVPViewState.CutSceneThing:
                    ctscenemanager = new CutSceneManager(player); break;
                case PVPViewState.BuildDungeon:
                    dungeonbuilder = new DungeonBuildManager(player); break;
                case PVPViewState.ViewRewards:
                    rewardsmanager = new RewardsManager(player,false); break;
                case PVPViewState.LeaderBoard:
                    leaderboards = new LeaderBoardManager(player); break;
                case PVPViewState.ClaimRewards:
                    rewardsmanager = new RewardsManager(player, true); break;

                case PVPViewState.ProfilePicture:
                    profilemanager = new ProfilePictureManager(player); break;
                case PVPViewState.HallOfHeroes:
                    hallofheroes = new HallOfHeroesManager(player); break;
                // Any state without a case throws, including the Count value that MainViewManager
                // returns to mean no choice.
                default:
                    throw new Exception("Woh there");
            }

        
            // If called while the overlay is fully black and meant to stay black, this starts its
            // 1-to-0 fade-out. The update path changes the target before calling here, so this
            // check fails there.
            if (blackout.fAlpha == 1 && blackout.fTargetAlpha == 1)
            {
                blackout.SetAlpha(false, 0.2f, 1,0);
            }

        }
        /// <summary>
        /// The per-frame update runs in this order: the time screen, then the blackout fade and any
        /// pending state swap, then the sign-in screen. Only when the overlay is fully clear do the
        /// close button and the active sub-manager run.
        /// </summary>
        public void UpdatePVPMainMenu(Player player, float DeltaTime) {
            if (getthetime != null)
            {
                // When the time screen finishes, a server-supplied time reloads the PVP menu with
                // a forced switch; otherwise the player is sent to level select. The guards stop
                // these calls repeating on later frames while the fade runs.
                if (getthetime.UpdateNoTicketsManager(DeltaTime,player))
                {
                    if (getthetime.WasServerTime)
                    {
                        if (Game1.GetNextGameState() != GAMESTATE.PVPMenuSetUp || Game1.screenfade.fTargetAlpha != 1)
                        {
                            Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
                            Game1.screenfade.BeginFade(true);

                            Game1.ForceSwitchToNextGameState = true;
                        }
                        
                    }
                    else
                    {
                        if (Game1.GetNextGameState() != GAMESTATE.LevelSelectSetUp)
                        {
                            Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);

                            Game1.screenfade.BeginFade(true);
                        }
                    }
                }
                // Always returns while the time screen exists, because the fields used below were
                // never created.
                return;
            }


            blackout.UpdateColours(DeltaTime);

            
            // Fully black with a black target means a requested transition has finished fading in.
            // The fade-out is started first, then the state is swapped and the new sub-manager
            // built, so StartState sees a target of 0 and doesn't start a fade of its own.
            if (blackout.fAlpha == 1 && blackout.fTargetAlpha == 1)
            {
                blackout.SetAlpha(false, 0.3f, 1, 0);

                currentstate = nextstate;
                StartState(player);
            }

            // While the sign-in screen is active it takes all input. The blackout still fades
            // above, but no view updates.
            if (youmustsigninmanager != null)
            {
                youmustsigninmanager.UpdateYouMustSignInManager(DeltaTime,player);
                return;
            }

            

            
            // The test for exactly 0 means nothing responds to input while a fade runs in either
            // direction. Sub-managers also stop updating during fades.
            if (blackout.fAlpha == 0)
            {

                // We cant close this down during these points
                if (currentstate != PVPViewState.LeaderBoard || !leaderboards.IsWaiting)
                {
                    
                    // We cant close this down during these points
                    if (currentstate != PVPViewState.BuildDungeon && currentstate != PVPViewState.HallOfHeroes && currentstate != PVPViewState.BattleRecords && currentstate != PVPViewState.ClaimRewards)
                    {
                    

                        // No close handling happens while the leaderboard is waiting, or in
                        // BuildDungeon, HallOfHeroes, BattleRecords and ClaimRewards. Those views
                        // are left only when their own update returns true. leaderboards is
                        // dereferenced only in the LeaderBoard state, because || short-circuits.
                        if (close.UpdateCloseButton(Vector2.Zero, player))
                        {
                            switch (currentstate)
                            {
                                // Closing the battle finder is ignored here; it returns to Main
                                // only through its own update.
                                case PVPViewState.BattlHunt:
                                    break;
                         
                                // Closing from Main leaves the PVP menu for level select through
                                // the global screen fade, not the blackout.
                                case PVPViewState.Main:
                                    Game1.screenfade.BeginFade(true);
                                    Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);
                                    break;

                                case PVPViewState.ProfilePicture:
                                    // Saves only when the profile picture differs from the one the
                                    // view opened with.
                                    if (player.pvpstuff.MyProfileImage != profilemanager.StartingProfile)
                                    {
                                        player.SaveThisPlayer(false,false);
                                    }
                                        nextstate = PVPViewState.Main;
                                    
                                    blackout.SetAlpha(false, 0.3f, 0, 1);
                                    break;
                                case PVPViewState.CutSceneThing:
                                    // The cut scene can be left only while its lerper value is 0.
                                    // Draw shifts the close button by that value, so this matches
                                    // the button sitting in its resting place.
                                    if (ctscenemanager.lerper.Value == 0)
                                    {
                                        Game1.screenfade.BeginFade(true);
                                        Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);
                                    }
                                    break;

                                case PVPViewState.ViewArmy:
                                case PVPViewState.LeaderBoard:
                                // ViewArmy, LeaderBoard, ViewRewards and any other state that
                                // reaches here fade back to Main.
                                default:
                                    nextstate = PVPViewState.Main;
                                    blackout.SetAlpha(false, 0.3f, 0, 1);
                                    break;
                            }
                        }
                    }
                }
         
                    switch (currentstate)
                    {
                        case PVPViewState.Main:
                            
                            // MainViewManager returns PVPViewState.Count when nothing was picked;
                            // any other value becomes the next state.
                            PVPViewState picknext = mainview.UpdateMainViewManager(player, DeltaTime);
                            if (picknext != PVPViewState.Count)
                            {
                                blackout.SetAlpha(false, 0.3f, 0, 1);
                                nextstate = picknext;
                            }
                            break;
                        case PVPViewState.BattlHunt:
                            // A true result ends the battle finder, and both outcomes of
                            // HasNoTickets fade back to Main.
                            if (battlefindermanger.UpdateBattleFinderManager(player, DeltaTime))
                            {
                                if (battlefindermanger.HasNoTickets)
                                {
                                    blackout.SetAlpha(false, 0.3f, 0, 1);
                                    nextstate = PVPViewState.Main;
                                }
                                else
                                {
                                    blackout.SetAlpha(false, 0.3f, 0, 1);
                                    nextstate = PVPViewState.Main;
                                }
                            }

                    break;
                        
                        case PVPViewState.ProfilePicture:
                            // The profile view's result isn't used. It is left through the close
                            // button, which may save the player first.
                            profilemanager.UpdateProfilePictureManager(player, DeltaTime);
                    break;
                        case PVPViewState.BattleRecords:
                            if (pvprecordsmanager.UpdatePVPRecordsManager(player, DeltaTime))
                            {
                                blackout.SetAlpha(false, 0.3f, 0, 1);
                                nextstate = PVPViewState.Main;
                            }
                            break;
                        case PVPViewState.ViewArmy:
                           
                                if (armyviewer.UpdateArmyViewManager( player, DeltaTime))
                                {
                                    blackout.SetAlpha(false, 0.3f, 0, 1);
                                    nextstate = PVPViewState.Main;
                                }
                    break;
                        case PVPViewState.CutSceneThing:
                            // When the cut scene ends, an unlocked player goes on to dungeon
                            // building, and a player still locked out is sent to level select.
                            if (ctscenemanager.UpdateCutSceneManager(DeltaTime, player))
                            {
                                blackout.SetAlpha(false, 0.3f, 0, 1);
                                if (player.stats.PVPUnlocked())
                                {
                                    nextstate = PVPViewState.BuildDungeon;
                                }
                                else
                                {
                                    Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);
                                    Game1.screenfade.BeginFade(true);
                                }
                            }
                            break;
                        case PVPViewState.BuildDungeon:
                           if( dungeonbuilder.UpdateDungeonBuildManager(DeltaTime, player))
                                {
                                blackout.SetAlpha(false, 0.3f, 0, 1);
                                nextstate = PVPViewState.Main;
                            }
                    break;
                        case PVPViewState.LeaderBoard:
                            if (leaderboards.UpdateLeaderBoardManager(DeltaTime, player))
                            {
                                blackout.SetAlpha(false, 0.3f, 0, 1);
                                nextstate = PVPViewState.Main;
                            }
                            break;
                        case PVPViewState.ViewRewards:
                             // ViewRewards ignores the result, so only the close button leaves it.
                             // ClaimRewards below has no close button and returns to Main when its
                             // update returns true.
                             rewardsmanager.UpdateRewardsManager( DeltaTime, player);
                            
                            break;
                        case PVPViewState.ClaimRewards:
                            if (rewardsmanager.UpdateRewardsManager(DeltaTime, player))
                            {
                                blackout.SetAlpha(false, 0.3f, 0, 1);
                                nextstate = PVPViewState.Main;
                            }
                            break;
                        case PVPViewState.HallOfHeroes:
                            if (hallofheroes.UpdateHallOfHeroes(DeltaTime,player))
                            {
                                blackout.SetAlpha(false, 0.3f, 0, 1);
                                nextstate = PVPViewState.Main;
                            }
                            break;

                
                    }
                

            }


        }
        /// <summary>
        /// Draws the background first and the blackout last, so the overlay covers everything
        /// during transitions. The time and sign-in screens, when present, replace the rest.
        /// </summary>
        public void DrawPVPMainMenu() {
            background.DrawBGImage();

            if (getthetime != null)
            {
                getthetime.DrawNoTicketsManager();
                return;
            }
            if (youmustsigninmanager != null)
            {
                youmustsigninmanager.DrawYouMustSignInManager();
                return;
            }

            // Uses the same leaderboard-waiting rule as update, but the close button is hidden in
            // more states than update disables it for, such as BattlHunt.
            if (currentstate != PVPViewState.LeaderBoard || !leaderboards.IsWaiting)
            {
                // We cant close this down during these points
                if (currentstate != PVPViewState.BattlHunt && currentstate != PVPViewState.HallOfHeroes&& currentstate != PVPViewState.CutSceneThing
                    && currentstate != PVPViewState.BuildDungeon && currentstate != PVPViewState.BattleRecords && currentstate != PVPViewState.ClaimRewards)
                {
                    
                    close.DrawCloseButton(Vector2.Zero, 1f);
                }
                else
                {
                    if (currentstate == PVPViewState.CutSceneThing && currentstate != PVPViewState.BattleRecords && currentstate != PVPViewState.ClaimRewards)
                    {
                        // In the cut scene the button slides right by 1000 pixels per unit of the
                        // cut scene's lerper, so at 0.5 it sits 500 pixels to the right.
                        close.DrawCloseButton(new Vector2(ctscenemanager.lerper.Value *1000f,0), 1f);
                    }
                }
            }
            // The heading at (192, 80) is left out for views that lack it, including
            // ProfilePicture, which still gets a close button.
            if (currentstate != PVPViewState.HallOfHeroes && currentstate != PVPViewState.BuildDungeon && currentstate != PVPViewState.BattleRecords
                 && currentstate != PVPViewState.ProfilePicture)
            {
                screen.DrawScreenHeading( new Vector2(192,80), 1f);
            }
                  



            switch (currentstate)
            {

                case PVPViewState.Main:  mainview.DrawMainViewManager(); break;
                case PVPViewState.BattlHunt:  battlefindermanger.DrawBattleFinderManager();                break;
                    case PVPViewState.ViewArmy:
                       
                    armyviewer.DrawArmyViewManager();
                    break;
                case PVPViewState.CutSceneThing:
                    ctscenemanager.DrawCutSceneManager(); break;
                case PVPViewState.BuildDungeon:
                    dungeonbuilder.DrawDungeonBuildManager();
                    break;
                    case PVPViewState.LeaderBoard:
                    leaderboards.DrawLeaderBoardManager(); break;
                    // ViewRewards and ClaimRewards share rewardsmanager; StartState builds it with
                    // false or true respectively.
                    case PVPViewState.ViewRewards:
                    rewardsmanager.DrawRewardsManager(); break;
                    case PVPViewState.ClaimRewards:
                    rewardsmanager.DrawRewardsManager(); break;
                    
                case PVPViewState.BattleRecords:
                    pvprecordsmanager.DrawPVPRecordsManager(); break;
                    case PVPViewState.ProfilePicture:
                    profilemanager.DrawProfilePictureManager();
                    break;
                case PVPViewState.HallOfHeroes:
                    hallofheroes.DrawHallOfHeroes();
                    break;

            }


            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
        }
    }
}
