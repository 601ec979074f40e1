/*
 * Registers with Spring's WorkerRegistry one serializer worker per data type the game writes to or
 * reads from its server. That covers the live-service event messages and the battle, leaderboard,
 * hero and friend-monster messages. Each worker pairs a Write with a Read that must take fields in
 * the same order.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.Workers;
using DecksAndDungeons.Data.Core.Workers.LiveServiceEvent;

namespace DecksAndDungeons.Data.Core
{
	/// <summary>
	/// Start-up of the game's server data: registers the worker of every request, response and
	/// nested entry the game sends or receives.
	/// </summary>
	public static class Entry
	{
		public static void InitializeDataAndWorkers()
		{
			WorkerRegistry.Register(new GetLiveServiceEventInfoRequest_SerializerWork());
			WorkerRegistry.Register(new GetLiveServiceEventInfoResponse_SerializerWork());
			WorkerRegistry.Register(new GetLiveServiceEventLeaderboardRequest_SerializerWork());
			WorkerRegistry.Register(new GetLiveServiceEventLeaderboardResponse_SerializerWork());
			WorkerRegistry.Register(new LeaderboardEntry_SerializerWork());
			WorkerRegistry.Register(new RewardPayload_SerializerWork());
			WorkerRegistry.Register(new SubmitLIveServiceEventCheckInResponse_SerializerWork());
			WorkerRegistry.Register(new SubmitLiveServiceEventCheckInRequest_SerializerWork());
			// From here on the types mostly come in request and response pairs.
			WorkerRegistry.Register(new FriendMonsterCont_SerializerWork());
			WorkerRegistry.Register(new GetBattleRecordRequest_SerializerWork());
			WorkerRegistry.Register(new GetBattleRecordResponse_SerializerWork());
			WorkerRegistry.Register(new GetEnemyRequest_SerializerWork());
			WorkerRegistry.Register(new GetEnemyResponse_SerializerWork());
			WorkerRegistry.Register(new GetFriendMonstersRequest_SerializerWork());
			WorkerRegistry.Register(new GetFriendMonstersResponse_SerializerWork());
			WorkerRegistry.Register(new GetHeroesRequest_SerializerWork());
			WorkerRegistry.Register(new GetHeroesResponse_SerializerWork());
			WorkerRegistry.Register(new GetLeaderBoardRequest_SerializerWork());
			WorkerRegistry.Register(new GetLeaderBoardResponse_SerializerWork());
			WorkerRegistry.Register(new GetSharedMnstRecsRequest_SerializerWork());
			WorkerRegistry.Register(new GetSharedMnstRecsResponse_SerializerWork());
			// HeroRecord is not a message of its own: GetHeroesResponse holds a list of them, and
			// its worker handles each one through Spring.DataBinding.Utils by type.
			WorkerRegistry.Register(new HeroRecord_SerializerWork());
			WorkerRegistry.Register(new SubmitBattleResultRequest_SerializerWork());
			WorkerRegistry.Register(new SubmitBattleResultResponse_SerializerWork());
			// Likewise, GetLeaderBoardResponse holds TDnDLBoard entries, which are handled through
			// Spring.DataBinding.Utils by type.
			WorkerRegistry.Register(new TDnDLBoard_SerializerWork());
			WorkerRegistry.Register(new UploadFriendMonsterRequest_SerializerWork());
			WorkerRegistry.Register(new UploadFriendMonsterResponse_SerializerWork());
			WorkerRegistry.Register(new UploadMonsterRequest_SerializerWork());
			WorkerRegistry.Register(new UploadMonsterResponse_SerializerWork());
			WorkerRegistry.Register(new UsedFriendsMonsterRequest_SerializerWork());
			WorkerRegistry.Register(new UsedFriendsMonsterResponse_SerializerWork());
		}
	}
}
