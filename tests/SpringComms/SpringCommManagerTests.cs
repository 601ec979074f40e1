/*
 * Tests how SpringCommManager.Singleton sends requests and hands back answers and failures. A
 * ClientRequestHandler_Simplified subclass records whichever callback fires, and the tests expect
 * callbacks to run only during PumpAndDump. Each test starts a session against StandInServer,
 * against a listener that never answers, or against a port with nothing on it, then pumps and
 * checks the recorded result. The singleton's session and timeout outlive a test, so each test
 * disconnects in finally and puts a changed timeout back there too.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DecksAndDungeons.DataBinding.Data;
using ServerStandIn;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinding.Data;
using Xunit;

namespace Tests.SpringComms
{
    [Collection("SpringCommManager")]
    public class SpringCommManagerTests
    {
        /// <summary>
        /// Keeps the last answer or failure so a test can tell which path ran; both stay null until
        /// a pump delivers one.
        /// </summary>
        class FriendMonstersHandler : ClientRequestHandler_Simplified<GetFriendMonstersResponse, GetFriendMonstersRequest>
        {
            public GetFriendMonstersResponse Response;
            public ErrorDataPacket Failure;

            public override void HandleResponse(GetFriendMonstersResponse inResponse)
            {
                Response = inResponse;
            }

            public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
            {
                Failure = inFailedResponse;
            }
        }

        public SpringCommManagerTests()
        {
            Spring.Data.Core.Entry.InitializeDataAndWorkers();
            DecksAndDungeons.Data.Core.Entry.InitializeDataAndWorkers();
        }

        /// <summary>
        /// Lets the system pick a free loopback port, then closes the listener so nothing is
        /// listening when a test connects to it.
        /// </summary>
        static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Pumps every 10 ms until inDone holds or 10 seconds pass; it never fails by itself, so
        /// the caller's next Assert reports a timeout.
        /// </summary>
        static void PumpUntil(Func<bool> inDone)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!inDone() && watch.Elapsed.TotalSeconds < 10)
            {
                SpringCommManager.Singleton.PumpAndDump();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void RequestToStandInReachesHandlerOnPump()
        {
            TcpListener server = StandInServer.Start(0);
            try
            {
                Assert.True(SpringCommManager.Singleton.StartSession(((IPEndPoint)server.LocalEndpoint).Port));
                FriendMonstersHandler handler = new FriendMonstersHandler();
                // DoRequest returns true once the request is sent on a live session, but Response
                // stays null until a pump.
                Assert.True(handler.DoRequest(new GetFriendMonstersRequest()));
                Assert.Null(handler.Response);
                PumpUntil(() => handler.Response != null);
                Assert.NotNull(handler.Response);
                Assert.Empty(handler.Response.friendmonsters);
                Assert.Null(handler.Failure);
            }
            finally
            {
                SpringCommManager.Singleton.ForceDisconnect();
                server.Stop();
            }
        }

        [Fact]
        public void NoServerGivesNoConnectionFailureOnPump()
        {
            // With no session, DoRequest returns false, yet a NO_CONNECTION failure still reaches
            // the handler on the next pump.
            Assert.False(SpringCommManager.Singleton.StartSession(FreePort()));
            FriendMonstersHandler handler = new FriendMonstersHandler();
            Assert.False(handler.DoRequest(new GetFriendMonstersRequest()));
            Assert.Null(handler.Failure);
            SpringCommManager.Singleton.PumpAndDump();
            Assert.Equal(CommsError.NO_CONNECTION, handler.Failure.MsgHeadStacks[0]);
            SpringCommManager.Singleton.ForceDisconnect();
        }

        [Fact]
        public void UnansweredRequestTimesOut()
        {
            // Started but never accepting or replying, so the connection opens but no answer ever
            // comes and only the timeout can end the request.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            double timeout = SpringCommManager.Singleton.RequestTimeoutSeconds;
            try
            {
                // A 0.2 s timeout keeps the wait short; the value saved above is restored in
                // finally because the singleton keeps it for later tests.
                SpringCommManager.Singleton.RequestTimeoutSeconds = 0.2;
                Assert.True(SpringCommManager.Singleton.StartSession(((IPEndPoint)silent.LocalEndpoint).Port));
                FriendMonstersHandler handler = new FriendMonstersHandler();
                handler.DoRequest(new GetFriendMonstersRequest());
                PumpUntil(() => handler.Failure != null);
                Assert.Equal(CommsError.TIMEOUT, handler.Failure.MsgHeadStacks[0]);
            }
            finally
            {
                SpringCommManager.Singleton.RequestTimeoutSeconds = timeout;
                SpringCommManager.Singleton.ForceDisconnect();
                silent.Stop();
            }
        }

        [Fact]
        public void FailedHeartbeatReconnectsSession()
        {
            int port = FreePort();
            // The first session fails because nothing is listening yet. The server then starts on
            // the same port, and the test expects one heartbeat plus one pump to connect again.
            Assert.False(SpringCommManager.Singleton.StartSession(port));
            TcpListener server = StandInServer.Start(port);
            try
            {
                SpringCommManager.Singleton.SendHeartbeat();
                SpringCommManager.Singleton.PumpAndDump();
                Assert.True(SpringCommManager.Singleton.ConnectedToServer);
            }
            finally
            {
                SpringCommManager.Singleton.ForceDisconnect();
                server.Stop();
            }
        }
    }
}
