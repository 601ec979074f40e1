using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DecksAndDungeons;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.PlayerDir.PVP;
using DecksAndDungeons.Server.SeverQueue;
using ServerStandIn;
using Spring.Comms;
using Xunit;

namespace Tests.PVP
{
    [Collection("SpringCommManager")]
    public class PVPScreenTests
    {
        static Player NewPlayer()
        {
            Player[] players = null;
            GameVariables.InitializeGameVariables(ref players);
            // As the splash screen does before the player is loaded or saved.
            Game1.timemanager = new GalvoVio.Time.DateTimeManager();
            return players[0];
        }

        // Pumps the comms and the game's request queue, as Game1 and GameStateManager do each frame.
        static void RunQueueUntil(Player player, System.Func<bool> done)
        {
            ServerRequestManager queue = new ServerRequestManager();
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < 10)
            {
                SpringCommManager.Singleton.PumpAndDump();
                queue.UpdateServerCalls(0.02f, player);
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void BattleResultIsSubmittedThroughTheQueueAndTheAnswerIsKept()
        {
            TcpListener server = StandInServer.Start(0);
            try
            {
                Assert.True(SpringCommManager.Singleton.StartSession(((IPEndPoint)server.LocalEndpoint).Port));
                Player player = NewPlayer();
                player.pvpstuff.OpponentCState = new CStatus();
                player.pvpstuff.OpponentCState.EnemyPIXID = "them";
                ServerRequestManager.UploadBattleResult(player, out bool noInternet, out bool notLoggedIn);
                Assert.False(noInternet || notLoggedIn);
                RunQueueUntil(player, () => player.pvpstuff.SubmitPVPBattleResult != DecksServerResponseType.Type_None);
                Assert.Equal(DecksServerResponseType.Success, player.pvpstuff.SubmitPVPBattleResult);
            }
            finally
            {
                SpringCommManager.Singleton.ForceDisconnect();
                server.Stop();
            }
        }

        [Fact]
        public void LeaderboardIsFetchedThroughTheQueueFromTheStandIn()
        {
            TcpListener server = StandInServer.Start(0);
            try
            {
                Assert.True(SpringCommManager.Singleton.StartSession(((IPEndPoint)server.LocalEndpoint).Port));
                Player player = NewPlayer();
                player.pvpstuff.CheckPVPLeaderboards(player, out bool noInternet, out bool notLoggedIn, out _, out _);
                Assert.False(noInternet || notLoggedIn);
                RunQueueUntil(player, () => player.pvpstuff.GetLeaderboardresult != DecksServerResponseType.Type_None);
                Assert.Equal(DecksServerResponseType.Success, player.pvpstuff.GetLeaderboardresult);
                Assert.True(player.pvpstuff.leaderboard.HasPulledLeaderBoards);
            }
            finally
            {
                SpringCommManager.Singleton.ForceDisconnect();
                server.Stop();
            }
        }

        [Fact]
        public void LeaderboardWithoutAServerSessionReportsNotLoggedIn()
        {
            SpringCommManager.Singleton.ForceDisconnect();
            Player player = NewPlayer();
            player.pvpstuff.CheckPVPLeaderboards(player, out _, out bool notLoggedIn, out _, out _);
            Assert.True(notLoggedIn);
        }
    }
}
