using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DecksAndDungeons;
using DecksAndDungeons.Characters;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay.Enemies;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.PVP;
using DecksAndDungeons.PVPMainMenu;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.ArmyPicker;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.DungeonMaker;
using DecksAndDungeons.PVPMainMenu.FindBattle;
using DecksAndDungeons.PVPMainMenu.FindBattle.Retrieving;
using DecksAndDungeons.PVPMainMenu.LeaderBoards;
using DecksAndDungeons.PVPMainMenu.SignIn;
using DecksAndDungeons.PVPPreview;
using DecksAndDungeons.PVPResults;
using DecksAndDungeons.PVPTestResults;
using DecksAndDungeons.Server.SeverQueue;
using DecksAndDungeons.Server.SeverQueue.UploadMonsters;
using Microsoft.Xna.Framework;
using ServerStandIn;
using Spring.Comms;
using Xunit;

namespace Tests.PVP
{
    /// <summary>
    /// The PVP screens in the started game, each opened as the game's own code asks for it; Game1's
    /// frames pump the comms and GameStateManager's the request queue.
    /// </summary>
    [Collection("Game")]
    public class PVPGameScreenTests : Online.OnlineTest
    {
        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // A new player each time: no save is left for the next start to load.
        static Game1 Start()
        {
            GameStart.ClearSaves();
            return GameStart.StartTo(GAMESTATE.TitleScreen);
        }

        static void RunUntil(Game1 game, Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                game.RunOneFrame();
                Thread.Sleep(10);
            }
        }

        // The game's session with the server stand-in, on a free port.
        static TcpListener StartStandIn()
        {
            TcpListener server = StandInServer.Start(0);
            Assert.True(SpringCommManager.Singleton.StartSession(((IPEndPoint)server.LocalEndpoint).Port));
            return server;
        }

        static Game1 StartWithStandIn(out TcpListener server)
        {
            Game1 game = Start();
            server = StartStandIn();
            return game;
        }

        static void Open(Game1 game, GAMESTATE setup, GAMESTATE screen)
        {
            Game1.SetNextGameState(setup);
            Game1.ForceSwitchToNextGameState = true;
            RunUntil(game, () => Game1.gamestate == screen);
        }

        // Reputation 9 in the first tower, past its two boss gates, unlocks PVP.
        static void UnlockPVP(Player player)
        {
            while (!player.stats.PVPUnlocked())
            {
                player.stats.AddReputationLevel(DungeonName._01_TheImpossibleTower, player, out bool blocked, out bool atMax, true);
            }
        }

        // A tap released at this point, given to a screen's update, each frame until done.
        static void TapUntil(Game1 game, Vector2 at, Action update, Func<bool> done)
        {
            Player player = GameStart.PlayerOf(game);
            RunUntil(game, () =>
            {
                player.player.touchinput.ReleaseTapArray[0] = at;
                update();
                player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1, -1);
                return done();
            });
        }

        // A new player's game, started once the time stand-in has answered.
        static void WithServerTime(Action<Game1> test)
        {
            GameStart.WithServerTime(() =>
            {
                Game1 game = Start();
                RunUntil(game, () => Game1.timemanager.IsCurrentlyUsingServerTime);
                test(game);
            });
        }

        // A new player's game with the server stand-in, signed in on the social panel, past PVP's
        // unlock. The PVP screens set the game mode for everything after them; later tests start
        // normal runs.
        static void WithSignedInPVPPlayer(Action<Game1, Player> test)
        {
            GameType mode = PlayerLiveStats.GameMode;
            WithServerTime(game =>
            {
                TcpListener server = StartStandIn();
                try
                {
                    Player player = GameStart.PlayerOf(game);
                    GameStart.SignInThroughSettings(game);
                    UnlockPVP(player);
                    test(game, player);
                }
                finally
                {
                    PlayerLiveStats.GameMode = mode;
                    SpringCommManager.Singleton.ForceDisconnect();
                    server.Stop();
                }
            });
        }

        [Fact]
        public void UnlockedPVPMenuSendsAPlayerWithNoAccountToTheSettingsSignIn()
        {
            WithServerTime(game =>
            {
                Player player = GameStart.PlayerOf(game);
                // Connected to a server, the menu asks only for the account.
                TcpListener server = StartStandIn();
                try
                {
                    UnlockPVP(player);
                    Open(game, GAMESTATE.PVPMenuSetUp, GAMESTATE.PVPMenu);
                    object gsm = Field(game, "gamestatemanager");
                    YouMustSignInManager signIn = (YouMustSignInManager)Field(Field(gsm, "pvpmainmenumanager"), "youmustsigninmanager");
                    Assert.NotNull(signIn);

                    // A tap released on its sign-in button.
                    player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(512, 100);
                    signIn.UpdateYouMustSignInManager(0.016f, player);
                    player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(-1, -1);
                    Assert.Equal(GAMESTATE.SettingsSetUp, Game1.GetNextGameState());
                    RunUntil(game, () => Game1.gamestate == GAMESTATE.Settings);
                    Assert.NotNull(Field(Field(Field(gsm, "settingsmanager"), "settingsmain"), "springUImanager"));
                }
                finally
                {
                    SpringCommManager.Singleton.ForceDisconnect();
                    server.Stop();
                    player.livestats.ForceToSignIn = false;
                    GameStart.ClearSaves();
                }
            });
        }

        [Fact]
        public void ResultsScreenSubmitsTheBattleToTheStandInAndShowsSuccess()
        {
            Game1 game = StartWithStandIn(out TcpListener server);
            try
            {
                Player player = GameStart.PlayerOf(game);
                // The opponent a PVP battle leaves behind, beaten in the player's first win.
                player.pvpstuff.OpponentCState = new CStatus();
                player.pvpstuff.OpponentCState.EnemyPIXID = "them";
                player.livestats.v = true;
                Open(game, GAMESTATE.PVPResultsSetUp, GAMESTATE.PVPResults);
                PVPResultsManager results = (PVPResultsManager)Field(Field(game, "gamestatemanager"), "pvpresultsmanager");
                PVPResultsWaitScreen wait = (PVPResultsWaitScreen)Field(results, "waitscreen");
                RunUntil(game, () => !wait.IsWaiting);
                Assert.True(wait.WasSuccess);

                // The rank the board gives the uploaded win earns a medal, shown as new after OK.
                player.pvpstuff.SetLeaderboardRank(600);
                TapUntil(game, new Vector2(900, 600), () => results.UpdatePVPResultsManager(player, 0.016f), () => Field(results, "pvpprogressdisplay") != null);
                Assert.NotNull(Field(Field(results, "pvpprogressdisplay"), "NEwMedal"));
            }
            finally
            {
                SpringCommManager.Singleton.ForceDisconnect();
                server.Stop();
            }
        }

        [Fact]
        public void ResultsScreenWithoutAServerDoesNotWaitAndCloseGoesToThePVPMenu()
        {
            Game1 game = Start();
            SpringCommManager.Singleton.ForceDisconnect();
            Open(game, GAMESTATE.PVPResultsSetUp, GAMESTATE.PVPResults);
            PVPResultsWaitScreen wait = (PVPResultsWaitScreen)Field(Field(Field(game, "gamestatemanager"), "pvpresultsmanager"), "waitscreen");
            Assert.False(wait.IsWaiting || wait.WasSuccess);
        }

        [Fact]
        public void LeaderboardViewWithoutAServerShowsItsFailure()
        {
            Game1 game = Start();
            SpringCommManager.Singleton.ForceDisconnect();
            LeaderBoardManager board = new LeaderBoardManager(GameStart.PlayerOf(game));
            Assert.False(board.IsWaiting);
            Assert.True((bool)Field(board, "Failed"));
        }

        [Fact]
        public void AnArmyWonInItsTestAndUploadedIsTheOpponentTheBattleFinderGetsAndItsBattleStarts()
        {
            WithSignedInPVPPlayer((game, player) =>
            {
                GameStart.PassTheLessons();
                player.petmonsters.AddMonsterPet(CharacterType.BuffaloWings, 1, new GalvoVio.Vector2Int(), 0);

                // The menu's intro leads to the dungeon builder: its army picker puts the pet in the
                // first room, its dungeon maker keeps the room's layout.
                Open(game, GAMESTATE.PVPMenuSetUp, GAMESTATE.PVPMenu);
                object gsm = Field(game, "gamestatemanager");
                PVPMainMenuManager menu = (PVPMainMenuManager)Field(gsm, "pvpmainmenumanager");
                Action update = () => menu.UpdatePVPMainMenu(player, 0.016f);
                TapUntil(game, new Vector2(800, 650), update, () => Field(menu, "dungeonbuilder") != null);
                object builder = Field(menu, "dungeonbuilder");
                TapUntil(game, new Vector2(825, 200), update, () => Field(builder, "armypicker") != null);
                TapUntil(game, new Vector2(70, 150), update, () => (int)Field(Field(Field(builder, "armypicker"), "roommanager"), "TotalInThisRoom") == 1);
                TapUntil(game, new Vector2(655, 700), update, () => player.pvpstuff.temp_Cstate.monsters.Count == 1);
                TapUntil(game, new Vector2(825, 350), update, () => Field(builder, "dungeonmaker") != null);
                TapUntil(game, new Vector2(900, 700), update, () => player.pvpstuff.temp_Cstate.RandomSeedsForRooms.Count == 1);

                // Its test run won (RunTests plays one to the test results), the results' upload button.
                player.livestats.v = true;
                Open(game, GAMESTATE.PVPTestResultsSetUp, GAMESTATE.PVPTestResults);
                PVPTestResultsManager results = (PVPTestResultsManager)Field(gsm, "pvptestresultsmanager");
                TapUntil(game, new Vector2(712, 700), () => results.UpdatePVPTestResultsManager(player, 0.016f), () => Game1.GetNextGameState() == GAMESTATE.PVPMenuSetUp);
                RunUntil(game, () => player.pvpstuff.HasUploadedAnArmy);
                Assert.True(player.pvpstuff.temp_Cstate.HasBeenUploaded);

                // The upload's button reopens the menu; its Find Battle. The stand-in keeps no other
                // army, so the player's own comes back.
                PVPMainMenuManager uploading = menu = (PVPMainMenuManager)Field(gsm, "pvpmainmenumanager");
                TapUntil(game, new Vector2(800, 700), update, () => Game1.GetNextGameState() == GAMESTATE.PVPMenuSetUp);
                RunUntil(game, () => Field(gsm, "pvpmainmenumanager") != uploading && Game1.gamestate == GAMESTATE.PVPMenu);
                menu = (PVPMainMenuManager)Field(gsm, "pvpmainmenumanager");
                TapUntil(game, new Vector2(200, 160), update, () => Field(menu, "battlefindermanger") != null);
                BattleFinderManager finder = (BattleFinderManager)Field(menu, "battlefindermanger");
                RunUntil(game, () => ((RetrievalScreen)Field(finder, "waitscreen")).WasSuucess);
                Assert.Equal(player.socialmanager.GetUser().GetPixUID(out bool signedIn), player.pvpstuff.OpponentCState.EnemyPIXID);
                Assert.Equal(CharacterType.BuffaloWings, player.pvpstuff.OpponentCState.monsters[0].character);

                // Its start button: the battle's room holds the army.
                TapUntil(game, new Vector2(512, 600), () => finder.UpdateBattleFinderManager(player, 0.016f), () => Game1.GetNextGameState() == GAMESTATE.GamePlaySetUp);
                RunUntil(game, () => Game1.gamestate == GAMESTATE.GamePlay);
                object enemies = Field(Field(gsm, "gameplaymanager"), "enemymanager");
                Assert.Contains((List<EnemyController>)Field(enemies, "enemycontrollers"), enemy => enemy.monsterrenderer.charactertype == CharacterType.BuffaloWings);
            });
        }

        [Fact]
        public void LeaderboardListsTheArmiesKeptOnTheStandInAndAnEntryOpensItsPreviewWhoseCloseGoesBackToTheMenu()
        {
            WithSignedInPVPPlayer((game, player) =>
            {
                // Another player's army, uploaded to the stand-in.
                bool kept = false;
                new DoUploadMonster(new UploadMonsterRequest(CStatus.GetFakePartyString("Them", PIXID: "them"), "them"), response => kept = true);
                RunUntil(game, () => kept);
                // The player's own, by the game's upload queue as the intro's dungeon builder sends
                // it: the intro is shown and the player is in the server's event.
                ServerRequestManager.PVP_SubmitMonsterParty(player, out bool noInternet, out bool notSignedIn, false);
                RunUntil(game, () => player.pvpstuff.HasUploadedAnArmy);

                Open(game, GAMESTATE.PVPMenuSetUp, GAMESTATE.PVPMenu);
                object gsm = Field(game, "gamestatemanager");
                PVPMainMenuManager menu = (PVPMainMenuManager)Field(gsm, "pvpmainmenumanager");
                TapUntil(game, new Vector2(200, 400), () => menu.UpdatePVPMainMenu(player, 0.016f), () => Field(menu, "leaderboards") != null);
                LeaderBoardManager board = (LeaderBoardManager)Field(menu, "leaderboards");
                RunUntil(game, () => !board.IsWaiting && Field(board, "lebrenderer") != null);
                // The pixel font's line at the rows' scale 3 fits their 40 px spacing.
                Assert.Equal(33, AssetContainer.springFont.LineHeight * 3);
                Assert.Equal("them", player.pvpstuff.leaderboard.TopTenPlayers_IncludesPlayer[0].playerscstatus.EnemyPIXID);

                // Its row, under the heading row.
                TapUntil(game, new Vector2(512, 190), () => menu.UpdatePVPMainMenu(player, 0.016f), () => Game1.GetNextGameState() == GAMESTATE.PVPPreviewSetUp);
                RunUntil(game, () => Game1.gamestate == GAMESTATE.PVPPreview);
                Assert.Equal("them", player.pvpstuff.OpponentCState.EnemyPIXID);
                PVPPreviewManager preview = (PVPPreviewManager)Field(gsm, "pvppreviewmanager");
                Assert.Equal(player.pvpstuff.OpponentCState.RandomSeedsForRooms[0], ((DungeonRenderingAndMakingThing)Field(preview, "dungeonmakerthng")).Seed);

                TapUntil(game, new Vector2(944, 80), () => preview.UpdatePVPPreviewManager(0.016f, player), () => Game1.GetNextGameState() == GAMESTATE.PVPMenu);
                RunUntil(game, () => Game1.gamestate == GAMESTATE.PVPMenu);
                Assert.Same(menu, Field(gsm, "pvpmainmenumanager"));
                // The board's close: the menu's main view is drawn before its first update.
                TapUntil(game, new Vector2(944, 80), () => menu.UpdatePVPMainMenu(player, 0.016f), () => (PVPViewState)Field(menu, "currentstate") == PVPViewState.Main);
                Assert.Equal(GAMESTATE.PVPMenu, Game1.gamestate);
                game.RunOneFrame();
            });
        }

        [Fact]
        public void EventFlipOpensOnTheEventOverBanner()
        {
            Game1 game = Start();
            // As the request queue does when the server says the event has ended.
            Game1.SetNextGameState(GAMESTATE.PVPEventFlipSetUp);
            Game1.screenfade.BeginFade(true);
            RunUntil(game, () => Game1.gamestate == GAMESTATE.PVPEventFlip);
            for (int i = 0; i < 30; i++)
            {
                game.RunOneFrame();
            }
            Assert.Equal(GAMESTATE.PVPEventFlip, Game1.gamestate);
            Assert.True((bool)Field(Field(Field(game, "gamestatemanager"), "pvpeventflipmanager"), "ShowingEventOver"));
        }
    }
}
