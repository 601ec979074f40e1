using System;
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using BrasaVel;
using BrasaVel.ServerQuery;
using DecksAndDungeons;
using DecksAndDungeons.Clan;
using DecksAndDungeons.DataBinding.GameData;
using ServerStandIn;
using Spring.UI;
using Spring.UI.Panel.SubPanel.Clan;
using Spring.UI.Popup;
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
        /// Signs the player in on the social panel and makes it a member of a guild by the game's
        /// own party queries: another player makes the guild, the player applies, is accepted and
        /// gets its guild.
        /// </summary>
        static void MakeClanMember(Game1 game, Player player)
        {
            GameStart.SignInThroughSettings(game);
            UserData user = player.socialmanager.GetUser();
            UserData leader = OtherPlayer(game, "leader0000");
            Answered(game, () => leader.CreateParty(PartyType.Clan, "Guild"));
            string guild = leader.Partylists.GetThisParty(PartyType.Clan, out _).GetClanDescriptor().ClanID;
            Answered(game, () => user.JoinParty(PartyType.Clan, guild));
            Answered(game, () => leader.UpdateUserRole(PartyType.Clan, guild, user.GetPixUID(out _), PartyUserRole.MEMBER, 30));
            Assert.Equal(ServerCommunicationErrorType.NONE, Answered(game, () => user.GetParty(PartyType.Clan)).error);
        }

        /// <summary>
        /// Another player's account, with this PIX id, which the server stand-in knows from its
        /// first party query.
        /// </summary>
        internal static UserData OtherPlayer(Game1 game, string pix)
        {
            UserData other = new UserData();
            other.AddSocialType(SocialType.PIX, "Other", pix, "", true);
            Answered(game, () => other.GetParty(PartyType.Clan));
            return other;
        }

        /// <summary>
        /// Sends a party query and runs the game until its result is posted; gives the result,
        /// taken off the list as the panel's popups take it.
        /// </summary>
        internal static ServerResultsEntry Answered(Game1 game, Action query)
        {
            ServerRequestPublicStatue.serversresults.Clear();
            query();
            Run(game, () => ServerRequestPublicStatue.serversresults.Count > 0);
            ServerResultsEntry result = ServerRequestPublicStatue.serversresults[0];
            ServerRequestPublicStatue.serversresults.Clear();
            return result;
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

        /// <summary>
        /// A tap released on the guild event's first button (stacked from 200, 160), which is of
        /// this type.
        /// </summary>
        static void TapFirstButton(EventViewManager view, Player player, ClanButtonType type)
        {
            Assert.Equal(type, ((DecksAndDungeons.Clan.ClanMainScreen.ClanMainManager)Field(view, "clanMainManager")).GetButtonType(0));
            player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(200, 160);
            view.UpdateEventViewManager(player, 0.016f);
            player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(-1, -1);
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
        public void GuildEventWithNoServerSaysThereIsNoConnection()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Environment.SetEnvironmentVariable("SPRING_SERVER_PORT_LIVE", ((IPEndPoint)probe.LocalEndpoint).Port.ToString());
            probe.Stop();
            try
            {
                Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
                GameStart.SignInThroughSettings(game);
                // A guild membership kept in the save from a run with the server.
                GameStart.PlayerOf(game).socialmanager.GetUser().Partylists.GetOrCreateParty(PartyType.Clan).GetClanDescriptor().playerrole = PartyUserRole.MEMBER;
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
                TapFirstButton((EventViewManager)Field(gsm, "eventviewmanager"), player, ClanButtonType.SignIn);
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
        public void CheckInPickedOnTheGuildEventFetchedFromTheServerIsSentAndAnswered()
        {
            Game1 game;
            TcpListener server;
            Player player = StartWithStandIn(out game, out server);
            try
            {
                MakeClanMember(game, player);
                object gsm = OpenGuildEventUntilItsButtonsAreUp(game);
                Assert.NotNull(player.eventuser.GetThisMasterEvent(LiveServiceEventData.DND_ClanCheckInMasterID));
                EventViewManager view = (EventViewManager)Field(gsm, "eventviewmanager");
                TapFirstButton(view, player, ClanButtonType.CheckIn);
                Run(game, () => Field(view, "checkInManager") != null && Field(Field(view, "checkInManager"), "close") != null);

                Assert.Equal("CheckInSuccess", Field(Field(view, "checkInManager"), "currentState").ToString());

                // Made the guild's leader, the player is still offered its guild's check-in.
                UserData user = player.socialmanager.GetUser();
                UserData leader = OtherPlayer(game, "leader0000");
                Answered(game, () => leader.UpdateUserRole(PartyType.Clan, user.Partylists.GetThisParty(PartyType.Clan, out _).GetClanDescriptor().ClanID, user.GetPixUID(out _), PartyUserRole.OWNER, 30));
                Answered(game, () => user.GetParty(PartyType.Clan));
                Assert.Equal(PartyUserRole.OWNER, user.Partylists.GetThisParty(PartyType.Clan, out _).GetClanDescriptor().playerrole);
                Assert.Equal(ClanButtonType.CheckIn, ((DecksAndDungeons.Clan.ClanMainScreen.ClanMainManager)Field(Field(OpenGuildEventUntilItsButtonsAreUp(game), "eventviewmanager"), "clanMainManager")).GetButtonType(0));
            }
            finally
            {
                Stop(server);
            }
        }

        [Fact]
        public void TheGuildPageOfAPlayerWithNoGuildOffersToMakeOrFindOne()
        {
            Game1 game;
            TcpListener server;
            StartWithStandIn(out game, out server);
            try
            {
                DecksAndDungeons.Settings.SettingsManager settings = GameStart.SignInThroughSettings(game);
                // A tap on the main panel's guild button (its buttons are in its pages' order).
                object main = Field(Field(SpringUI_Main.Instance, "mainPanel"), "mainPanelManager");
                int clan = ((IList)Field(main, "buttonStates")).IndexOf(SubPanelState.CLAN);
                GameStart.TapOn(game, settings, ((Spring.UI.ButtonNew.newButtonBase)((IList)Field(Field(main, "buttonsContainer"), "ButtonList"))[clan]).Location);
                object page = Field(SpringUI_Main.Instance, "subPanel");
                Run(game, () => Field(page, "clanManager") != null && ((ICollection)Field(PopupQueueManager.Singleton, "PopupQueue")).Count == 0 && !PopupQueueManager.Singleton.PopupActive());

                // The stand-in knows no guild of the player's (404), so the page offers to make or find one.
                Assert.False(PopupQueueManager.Singleton.PopupActive());
                Assert.Equal(new[] { ClanPageState.CREATE_CLAN, ClanPageState.FIND_CLAN }, Field(Field(page, "clanManager"), "availableButtons"));
            }
            finally
            {
                Stop(server);
            }
        }

        [Fact]
        public void GuildAndFriendCodeAnswersKeepEachPlayersCopyInLine()
        {
            Game1 game;
            TcpListener server;
            StartWithStandIn(out game, out server);
            try
            {
                UserData leader = OtherPlayer(game, "leader0000");
                UserData member = OtherPlayer(game, "member0000");
                Assert.Equal(ServerCommunicationErrorType.HTTP_ERROR_404, Answered(game, () => member.FindPartyByID(PartyType.Clan, "999999999999")).error);
                Answered(game, () => leader.CreateParty(PartyType.Clan, "Guild"));
                string guild = leader.Partylists.GetThisParty(PartyType.Clan, out _).GetClanDescriptor().ClanID;
                Answered(game, () => leader.ChangePartyName(PartyType.Clan, "Renamed", guild));
                Assert.Equal("Renamed", leader.Partylists.GetThisParty(PartyType.Clan, out _).GetClanDescriptor().ClanName);

                // A find reports the guild and leaves the finder's copy as it was; the pending are not counted.
                Answered(game, () => member.JoinParty(PartyType.Clan, guild));
                ServerResultsEntry found = Answered(game, () => member.FindPartyByID(PartyType.Clan, guild));
                Assert.Equal(new object[] { guild, "Renamed", 1 }, new object[] { found.ClanID, found.ClanName, found.MemberCount });
                Assert.Equal(PartyUserRole.PENDING, member.Partylists.GetThisParty(PartyType.Clan, out _).GetClanDescriptor().playerrole);

                // A kicked member's copy loses the guild on its next query, as does the leader's when it leaves.
                Answered(game, () => leader.KickUserFromParty(PartyType.Clan, guild, "member0000"));
                Assert.Equal(ServerCommunicationErrorType.HTTP_ERROR_404, Answered(game, () => member.GetParty(PartyType.Clan)).error);
                Answered(game, () => leader.ExitParty(PartyType.Clan, guild));
                member.Partylists.GetThisParty(PartyType.Clan, out bool memberInGuild);
                leader.Partylists.GetThisParty(PartyType.Clan, out bool leaderInGuild);
                Assert.False(memberInGuild || leaderInGuild);

                Assert.Equal(ServerCommunicationErrorType.USER_NOT_FOUND, Answered(game, () => leader.AddUserFromFriendCode("nobody0000")).error);
            }
            finally
            {
                Stop(server);
            }
        }

        [Fact]
        public void AFriendCodeTheServerAddsEndsThePopupsWaitThoughTheFriendIsNotYetKnown()
        {
            Game1 game;
            TcpListener server;
            Player player = StartWithStandIn(out game, out server);
            try
            {
                GameStart.SignInThroughSettings(game);
                OtherPlayer(game, "friend0000");
                AddFriendWithCodePopup popup = new AddFriendWithCodePopup("friend0000", player.socialmanager);
                // The server's answer that the friend is added, before its account is among the known players.
                ServerRequestPublicStatue.serversresults.Add(new ServerResultsEntry(CurrentServerRequestType.AddUserToFriends, ServerCommunicationErrorType.NONE));
                popup.UpdatePopUp(player.player, player.socialmanager, 0.016f);

                Assert.False((bool)Field(popup, "IsWaiting"));
                Assert.Empty(ServerRequestPublicStatue.serversresults);
                // The stand-in's own answer lands before it stops.
                Run(game, () => ServerRequestPublicStatue.serversresults.Count > 0);
            }
            finally
            {
                Stop(server);
            }
        }
    }
}
