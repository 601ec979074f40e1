/*
 * Checks that a request and a response written by CommsWire read back with the same request id,
 * response type and field values. Both data and worker setups run before each test.
 */
using System;
using System.Collections.Generic;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Xunit;

namespace Tests.GameData
{
    public class WorkerRoundTripTests
    {
        /// <summary>
        /// Both initialisers run before any wire call; the round trips below depend on the setup
        /// they do.
        /// </summary>
        public WorkerRoundTripTests()
        {
            Spring.Data.Core.Entry.InitializeDataAndWorkers();
            DecksAndDungeons.Data.Core.Entry.InitializeDataAndWorkers();
        }

        [Fact]
        public void RequestReadsBackAsTheStandInReadsIt()
        {
            GetFriendMonstersRequest sent = new GetFriendMonstersRequest(new List<string> { "pix1", "pix2" });
            int requestID;
            Type responseType;
            // The request id and the expected response type travel with the request, and
            // ReadRequest hands them back through its out parameters.
            GetFriendMonstersRequest read = (GetFriendMonstersRequest)CommsWire.ReadRequest(CommsWire.WriteRequest(7, sent, typeof(GetFriendMonstersResponse)), out requestID, out responseType);
            Assert.Equal(7, requestID);
            Assert.Equal(typeof(GetFriendMonstersResponse), responseType);
            Assert.Equal(new[] { "pix1", "pix2" }, read.PIXIDsToGet);
        }

        [Fact]
        public void ResponseWithListsReadsBack()
        {
            GetLiveServiceEventLeaderboardResponse sent = new GetLiveServiceEventLeaderboardResponse();
            sent.responseType = DecksServerResponseType.Success;
            sent.userEntry = new Leaderboard_Entry("me", 30, 4, "Me");
            sent.topRanks.Add(new Leaderboard_Entry("a", 90, 1, "A"));
            // This entry is built without a name, and it comes back with an empty string (checked
            // below), not null.
            sent.topRanks.Add(new Leaderboard_Entry("b", 80, 2));
            sent.currentEventID = 12;
            int requestID;
            // The id 3 is read back through requestID but is not checked here.
            GetLiveServiceEventLeaderboardResponse read = (GetLiveServiceEventLeaderboardResponse)CommsWire.ReadResponse(CommsWire.WriteResponse(3, sent), out requestID);
            Assert.Equal(DecksServerResponseType.Success, read.responseType);
            Assert.Equal("me", read.userEntry.ID);
            Assert.Equal(4, read.userEntry.Rank);
            Assert.Equal(2, read.topRanks.Count);
            // List order is kept, so index 1 is still entry "b" with score 80.
            Assert.Equal(80, read.topRanks[1].Score);
            Assert.Equal("", read.topRanks[1].Name);
            Assert.Equal(12, read.currentEventID);
        }
    }
}
