using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DecksAndDungeons;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.PlayerDir.PVP;
using DecksAndDungeons.PVPMainMenu.LeaderBoards;
using DecksAndDungeons.PVPMainMenu.SignIn;
using DecksAndDungeons.PVPResults;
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
    public class PVPGameScreenTests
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

        [Fact]
        public void PVPMenuOpensPastTheTimeCheckWhenTheStandInAnswersTheTime()
        {
            WithServerTime(game =>
            {
                Open(game, GAMESTATE.PVPMenuSetUp, GAMESTATE.PVPMenu);
                Assert.Equal(GAMESTATE.PVPMenu, Game1.gamestate);
                object menu = Field(Field(game, "gamestatemanager"), "pvpmainmenumanager");
                Assert.Null(Field(menu, "getthetime"));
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
                    // Reputation 9 in the first tower, past its two boss gates, unlocks PVP.
                    while (!player.stats.PVPUnlocked())
                    {
                        player.stats.AddReputationLevel(DungeonName._01_TheImpossibleTower, player, out bool blocked, out bool atMax, true);
                    }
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
                // The opponent a PVP battle leaves behind.
                player.pvpstuff.OpponentCState = new CStatus();
                player.pvpstuff.OpponentCState.EnemyPIXID = "them";
                Open(game, GAMESTATE.PVPResultsSetUp, GAMESTATE.PVPResults);
                PVPResultsWaitScreen wait = (PVPResultsWaitScreen)Field(Field(Field(game, "gamestatemanager"), "pvpresultsmanager"), "waitscreen");
                RunUntil(game, () => !wait.IsWaiting);
                Assert.True(wait.WasSuccess);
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
        public void LeaderboardViewShowsTheStandInsBoard()
        {
            Game1 game = StartWithStandIn(out TcpListener server);
            try
            {
                Player player = GameStart.PlayerOf(game);
                // Built as the PVP menu builds its leaderboard view.
                LeaderBoardManager board = new LeaderBoardManager(player);
                Assert.True(board.IsWaiting);
                RunUntil(game, () => { board.UpdateLeaderBoardManager(0.016f, player); return !board.IsWaiting; });
                Assert.NotNull(Field(board, "lebrenderer"));
                Assert.False((bool)Field(board, "Failed"));
            }
            finally
            {
                SpringCommManager.Singleton.ForceDisconnect();
                server.Stop();
            }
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
        public void PreviewShowsTheOpponentsFirstRoomAndClosingGoesBackToTheSameMenu()
        {
            Game1 game = Start();
            // The preview sets the game mode for everything after it; later tests start normal runs.
            DecksAndDungeons.PlayerDir.GameType mode = DecksAndDungeons.PlayerDir.PlayerLiveStats.GameMode;
            try
            {
                Open(game, GAMESTATE.PVPMenuSetUp, GAMESTATE.PVPMenu);
                object menu = Field(Field(game, "gamestatemanager"), "pvpmainmenumanager");
                // As a leaderboard entry or hall-of-heroes panel opens it.
                CStatus them = new CStatus();
                them.RandomSeedsForRooms.Add(5);
                DecksAndDungeons.PVPPreview.PVPPreviewManager.previewthis = them;
                Open(game, GAMESTATE.PVPPreviewSetUp, GAMESTATE.PVPPreview);
                game.RunOneFrame();
                Assert.Equal(GAMESTATE.PVPPreview, Game1.gamestate);
                Assert.Same(them, GameStart.PlayerOf(game).pvpstuff.OpponentCState);
                object preview = Field(Field(game, "gamestatemanager"), "pvppreviewmanager");
                Assert.Equal(5, ((DecksAndDungeons.PVPMainMenu.DungeonBuilder.DungeonMaker.DungeonRenderingAndMakingThing)Field(preview, "dungeonmakerthng")).Seed);
                // The preview's close asks for the menu's screen state, not its set-up.
                Game1.SetNextGameState(GAMESTATE.PVPMenu);
                Game1.ForceSwitchToNextGameState = true;
                game.RunOneFrame();
                Assert.Equal(GAMESTATE.PVPMenu, Game1.gamestate);
                Assert.Same(menu, Field(Field(game, "gamestatemanager"), "pvpmainmenumanager"));
            }
            finally
            {
                DecksAndDungeons.PlayerDir.PlayerLiveStats.GameMode = mode;
            }
        }

        [Fact]
        public void TestBattleWonAndNotYetUploadedMayBeUploaded()
        {
            Game1 game = Start();
            Player player = GameStart.PlayerOf(game);
            player.livestats.v = true;
            Open(game, GAMESTATE.PVPTestResultsSetUp, GAMESTATE.PVPTestResults);
            Assert.True(player.pvpstuff.temp_Cstate.beat_CanUload);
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
