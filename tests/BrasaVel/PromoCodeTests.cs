using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrasaVel;
using BrasaVel.ServerQuery;
using ServerStandIn;
using Spring.Comms;
using Spring.DataBinding.Data;
using Xunit;

namespace Tests.BrasaVel
{
    [Collection("SpringCommManager")]
    public class PromoCodeTests
    {
        static SocialManagerMain NewSocialManager()
        {
            return new SocialManagerMain(true, SocialType.TRCTest, true, "TEST_CLOUD", true);
        }

        [Fact]
        public void RedeemAgainstStandInEndsAtOnceAsACodeThatDoesNotExist()
        {
            // Port 0 lets the OS pick a free port, and StartSession is then given the port the
            // listener actually bound.
            TcpListener server = StandInServer.Start(0);
            ServerRequestPublicStatue.serversresults.Clear();
            SocialManagerMain socialmanager = NewSocialManager();
            try
            {
                Assert.True(SpringCommManager.Singleton.StartSession(((IPEndPoint)server.LocalEndpoint).Port));
                ServerQueryManager.TryToRedeemCode("CODE1", socialmanager.GetUser());
                Stopwatch watch = Stopwatch.StartNew();
                // Polls for at most 10 seconds, pumping messages and updating the social manager
                // on each pass, so a reply that never arrives fails the asserts below instead of
                // hanging the run.
                while (ServerQueryManager.GetIsRunningServerRequest() && watch.Elapsed.TotalSeconds < 10)
                {
                    SpringCommManager.Singleton.PumpAndDump();
                    socialmanager.UpdateSocialManager();
                    Thread.Sleep(10);
                }
                Assert.False(ServerQueryManager.GetIsRunningServerRequest());
                ServerResultsEntry result = Assert.Single(ServerRequestPublicStatue.serversresults);
                Assert.Equal(CurrentServerRequestType.RedeemCode, result.serverrequesttype);
                Assert.Equal(ServerCommunicationErrorType.NotFound, result.error);
                // The failed code is still recorded as tried, though no usable code was added.
                Assert.False(socialmanager.GetUser().promocodecontainer.HasPromoCodesToUse());
                Assert.True(socialmanager.GetUser().promocodecontainer.HasAlreadytriedThisCode("CODE1"));
            }
            finally
            {
                // Disconnecting the singleton and stopping the listener even when an assert fails
                // leaves the shared session free for the next test.
                SpringCommManager.Singleton.ForceDisconnect();
                server.Stop();
            }
        }

        [Fact]
        public void UnclaimedCodeIsAddedOnceAndASecondTryIsRefused()
        {
            ServerRequestPublicStatue.serversresults.Clear();
            UserData user = NewSocialManager().GetUser();
            RemptionCodeVallidResponse response = new RemptionCodeVallidResponse();
            response.RequestResult = RedeemErrorType.SUCCESS;
            response.ClaimPixID = "n";
            response.PayLoad = "GEMS100";

            user.promocodecontainer.CodeRedeemption_Response(response, "CODE2", user);
            // The same CODE2 response arrives twice, so the results list gets one entry per call:
            // NONE, then NotFound, with only one payload left to use.
            user.promocodecontainer.CodeRedeemption_Response(response, "CODE2", user);

            Assert.Equal(ServerCommunicationErrorType.NONE, ServerRequestPublicStatue.serversresults[0].error);
            Assert.Equal(ServerCommunicationErrorType.NotFound, ServerRequestPublicStatue.serversresults[1].error);
            Assert.Equal("GEMS100", user.promocodecontainer.UsePromoCode().PayLoad);
            Assert.False(user.promocodecontainer.HasPromoCodesToUse());
        }
    }
}
