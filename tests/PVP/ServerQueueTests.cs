/*
 * Sends PVP server requests to a live local listener and to a port with no listener, and checks
 * that each request's callback gets an answer. Both tests go through SpringCommManager.Singleton,
 * which the tests expect to hand answers to callbacks only inside PumpAndDump, so each test pumps
 * after sending. The class shares its xUnit collection with the other tests that use that
 * singleton, so they never run at the same time.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Server.SeverQueue.BattleResult;
using DecksAndDungeons.Server.SeverQueue.LeaderBoard;
using ServerStandIn;
using Spring.Comms;
using Xunit;

namespace Tests.PVP
{
    [Collection("SpringCommManager")]
    public class ServerQueueTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so both data set-ups run again before each
        /// test.
        /// </summary>
        public ServerQueueTests()
        {
            Spring.Data.Core.Entry.InitializeDataAndWorkers();
            DecksAndDungeons.Data.Core.Entry.InitializeDataAndWorkers();
        }

        [Fact]
        public void BattleResultSubmittedToStandInAnswerReachesCallback()
        {
            TcpListener server = StandInServer.Start(0);
            try
            {
                Assert.True(SpringCommManager.Singleton.StartSession(((IPEndPoint)server.LocalEndpoint).Port));
                SubmitBattleResultResponse answer = null;
                // The object is not kept, so the test relies on construction alone to send the
                // request and on PumpAndDump to call the lambda.
                new DoSubmitBattleResult(new SubmitBattleResultRequest("me", "them", true, "", false), r => answer = r);
                Stopwatch watch = Stopwatch.StartNew();
                // Pumps every 10 ms for up to 10 seconds; on timeout the loop just ends and the
                // NotNull check below fails.
                while (answer == null && watch.Elapsed.TotalSeconds < 10)
                {
                    SpringCommManager.Singleton.PumpAndDump();
                    Thread.Sleep(10);
                }
                Assert.NotNull(answer);
                Assert.NotEqual(DecksServerResponseType.Error, answer.responsetype);
            }
            finally
            {
                // Disconnecting here leaves the shared singleton with no session for the next test
                // in the collection.
                SpringCommManager.Singleton.ForceDisconnect();
                server.Stop();
            }
        }

        [Fact]
        public void LeaderboardWithNoServerAnswersError()
        {
            // Binding to port 0 and stopping at once yields a free port with nothing listening, so
            // StartSession is expected to fail.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Assert.False(SpringCommManager.Singleton.StartSession(port));
            GetLeaderBoardResponse answer = null;
            new DoGetLeaderboard(new GetLeaderBoardRequest(true, "me"), r => answer = r);
            // The test expects one pump to deliver the error answer, with no waiting.
            SpringCommManager.Singleton.PumpAndDump();
            SpringCommManager.Singleton.ForceDisconnect();
            Assert.Equal(DecksServerResponseType.Error, answer.responseType);
        }
    }
}
