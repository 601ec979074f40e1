/*
 * Declares one callback signature per server request, each in that request's namespace. Every
 * delegate takes exactly one response object and returns void, so a handler gets its whole result
 * through that parameter. The file-level using directive applies to every namespace block here.
 */
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.BattleRecord
{
        public delegate void DEL_DND_GetBattleRecordResponse(GetBattleRecordResponse result);
}
namespace DecksAndDungeons.Server.SeverQueue.BattleResult
{
        public delegate void DEL_DND_SubmitBattleResponse(SubmitBattleResultResponse result);
}
namespace DecksAndDungeons.Server.SeverQueue.GetEnemy
{
        public delegate void DEL_GetEnemyResponse(GetEnemyResponse response);
}
namespace DecksAndDungeons.Server.SeverQueue.GetFriendMonsters
{
        public delegate void DEL_GetFriendMonstersResponse(GetFriendMonstersResponse response);
}
namespace DecksAndDungeons.Server.SeverQueue.HallOfHeroes
{
        public delegate void DEL_GetHeroesResponse(GetHeroesResponse response);
}
namespace DecksAndDungeons.Server.SeverQueue.LeaderBoard
{
        public delegate void DEL_DND_GetLeaderBoardResponse(GetLeaderBoardResponse result);
}
namespace DecksAndDungeons.Server.SeverQueue.LiveServiceEvent
{
        /// <summary>
        /// The live service event namespace is the only one here with three signatures: one each
        /// for the leaderboard, the event fetch and the check-in submission.
        /// </summary>
        public delegate void DEL_GetLiveServiceEventLeaderboard(GetLiveServiceEventLeaderboardResponse result);
        public delegate void DEL_LiveServiceEventResponse(GetLiveServiceEventResponse result);
        public delegate void DEL_SubmitCheckInResponse(SubmitLiveServiceCheckInResponse result);
}
namespace DecksAndDungeons.Server.SeverQueue.SharedMonsterRecord
{
        public delegate void DEL_GetSharedMnstRecsResponse(GetSharedMnstRecsResponse result);
}
namespace DecksAndDungeons.Server.SeverQueue.UploadFriendMonster
{
        /// <summary>
        /// DEL_UploadMonsterResponse here and DEL_DND_UploadMonsterResponse below take different
        /// response types, UploadFriendMonsterResponse and UploadMonsterResponse, so a handler
        /// written for one does not fit the other.
        /// </summary>
        public delegate void DEL_UploadMonsterResponse(UploadFriendMonsterResponse response);
}
namespace DecksAndDungeons.Server.SeverQueue.UploadMonsters
{
        public delegate void DEL_DND_UploadMonsterResponse(UploadMonsterResponse result);
}
namespace DecksAndDungeons.Server.SeverQueue.UseFriendsMonstee
{
        public delegate void DEL_UsedFriendsMonsterResponse(UsedFriendsMonsterResponse response);
}
