using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using DecksAndDungeons;
using DecksAndDungeons.Clan;
using DecksAndDungeons.DataBinding.GameData;
using ServerStandIn;
using Spring.Comms;
using Xunit;

namespace Tests.Online
{
    /// <summary>
    /// The guild event screen, opened by the game's own route with the server stand-in answering
    /// (or with no server).
    /// </summary>
    /// <summary>
    /// Each test leaves no save behind, the load flag as a first start finds it, the dungeon
    /// chosen as it was and the sign-in stand-in signed out, as the other tests that start the
    /// game expect.
    /// </summary>
    public abstract class OnlineTest : IDisposable
    {
        readonly DecksAndDungeons.DungeonTiles.DungeonName dungeon = GameFlags.SelectedDungeon;

        public void Dispose()
        {
            GameFlags.SelectedDungeon = dungeon;
            if (System.IO.Directory.Exists(GalvoVio.Reader.SaveFolder))
            {
                System.IO.Directory.Delete(GalvoVio.Reader.SaveFolder, true);
            }
            Player.HasCompletedFileLoad = false;
            SignIn.SignInService.GooglePlayGames.SignOut();
        }
    }

    [Collection("Game")]
    public class ClanEventTests : OnlineTest
    {
        /// <summary>
        /// Signs the player in to the game's own service and makes it a member of a guild.
        /// </summary>
        static void MakeClanMember(Player player)
        {
            player.socialmanager.GetUser().AddSocialType(SocialType.PIX, "me", "pix-me", "", true);
            player.socialmanager.GetUser().Partylists.GetOrCreateParty(PartyType.Clan).GetClanDescriptor().playerrole = PartyUserRole.MEMBER;
        }

        /// <summary>
        /// Opens the guild event view as the game does and runs it until its buttons are built;
        /// gives the GameStateManager.
        /// </summary>
        static object OpenGuildEventUntilItsButtonsAreUp(Game1 game)
        {
            object gsm = Field(game, "gamestatemanager");
            RunTo(game, GAMESTATE.ClanEventViewSetup, () => Field(Field(Field(gsm, "eventviewmanager"), "clanMainManager"), "clanButtons") != null);
            return gsm;
        }

        internal static object Field(object owner, string name)
        {
            return owner == null ? null : owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        /// <summary>
        /// Starts the game to the title with its server session pointed at the stand-in.
        /// </summary>
        internal static Player StartWithStandIn(out Game1 game, out TcpListener server)
        {
            server = StandInServer.Start(0);
            Environment.SetEnvironmentVariable("SPRING_SERVER_PORT_LIVE", ((IPEndPoint)server.LocalEndpoint).Port.ToString());
            game = GameStart.StartTo(GAMESTATE.TitleScreen);
            return GameStart.PlayerOf(game);
        }

        internal static void Stop(TcpListener server)
        {
            Environment.SetEnvironmentVariable("SPRING_SERVER_PORT_LIVE", null);
            SpringCommManager.Singleton.ForceDisconnect();
            server.Stop();
        }

        internal static void RunTo(Game1 game, GAMESTATE state, Func<bool> until = null, double seconds = 10)
        {
            Game1.SetNextGameState(state);
            Game1.ForceSwitchToNextGameState = true;
            Run(game, until, seconds);
        }

        internal static void Run(Game1 game, Func<bool> until, double seconds = 10)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                game.RunOneFrame();
            }
            while (watch.Elapsed.TotalSeconds < seconds && (until == null || !until()));
        }

        [Fact]
        public void GuildEventFetchedFromTheServerShowsTheCheckInButtons()
        {
            Game1 game;
            TcpListener server;
            Player player = StartWithStandIn(out game, out server);
            try
            {
                MakeClanMember(player);
                object gsm = OpenGuildEventUntilItsButtonsAreUp(game);

                Assert.Equal(GAMESTATE.ClanEventView, Game1.gamestate);
                Assert.NotNull(player.eventuser.GetThisMasterEvent(LiveServiceEventData.DND_ClanCheckInMasterID));
                var main = (DecksAndDungeons.Clan.ClanMainScreen.ClanMainManager)Field(Field(gsm, "eventviewmanager"), "clanMainManager");
                Assert.Equal(ClanButtonType.CheckIn, main.GetButtonType(0));
            }
            finally
            {
                Stop(server);
            }
        }

        [Fact]
        public void GuildEventWithNoServerSaysThereIsNoConnection()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Environment.SetEnvironmentVariable("SPRING_SERVER_PORT_LIVE", ((IPEndPoint)probe.LocalEndpoint).Port.ToString());
            probe.Stop();
            try
            {
                Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
                Player player = GameStart.PlayerOf(game);
                MakeClanMember(player);
                RunTo(game, GAMESTATE.ClanEventViewSetup, null, 1);

                object main = Field(Field(Field(game, "gamestatemanager"), "eventviewmanager"), "clanMainManager");
                Assert.Equal(GAMESTATE.ClanEventView, Game1.gamestate);
                Assert.Null(Field(main, "clanButtons"));
                Assert.Equal(DecksAndDungeons.Clan.Text.EventTextState.NoInternetOrServerConnection, Field(Field(Field(main, "getEventManager"), "textRenderer"), "currentTextState"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SPRING_SERVER_PORT_LIVE", null);
                SpringCommManager.Singleton.ForceDisconnect();
            }
        }

        [Fact]
        public void SignInOnTheGuildEventOpensTheSocialPanelInSettings()
        {
            Game1 game;
            TcpListener server;
            Player player = StartWithStandIn(out game, out server);
            try
            {
                object gsm = Field(game, "gamestatemanager");
                RunTo(game, GAMESTATE.ClanEventViewSetup, null, 1);
                EventViewManager view = (EventViewManager)Field(gsm, "eventviewmanager");
                var main = (DecksAndDungeons.Clan.ClanMainScreen.ClanMainManager)Field(view, "clanMainManager");
                Assert.Equal(ClanButtonType.SignIn, main.GetButtonType(0));

                // A tap released on the one button (stacked from 200, 160).
                player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(200, 160);
                view.UpdateEventViewManager(player, 0.016f);
                player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(-1, -1);
                Assert.Equal(GAMESTATE.SettingsSetUp, Game1.GetNextGameState());
                RunTo(game, GAMESTATE.SettingsSetUp, null, 1);

                Assert.Equal(GAMESTATE.Settings, Game1.gamestate);
                Assert.NotNull(Field(Field(Field(gsm, "settingsmanager"), "settingsmain"), "springUImanager"));
            }
            finally
            {
                Stop(server);
            }
        }

        [Fact]
        public void CheckInSentToTheServerWaitsForItsAnswerAndSucceeds()
        {
            Game1 game;
            TcpListener server;
            Player player = StartWithStandIn(out game, out server);
            try
            {
                MakeClanMember(player);
                object gsm = OpenGuildEventUntilItsButtonsAreUp(game);
                // As the event view builds it when Check In is picked.
                var checkin = new DecksAndDungeons.Clan.CheckIn.CheckInManager(player, LiveServiceEventData.DND_ClanCheckInMasterID, LiveServiceEventTYPE.CHECKIN_EVENT);
                Run(game, () => { checkin.UpdateCheckInManager(player, 0.016f); return Field(checkin, "close") != null; });

                Assert.Equal("CheckInSuccess", Field(checkin, "currentState").ToString());
            }
            finally
            {
                Stop(server);
            }
        }
    }
}
