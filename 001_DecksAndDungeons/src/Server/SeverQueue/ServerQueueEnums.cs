/*
 * Names the server request in progress, with None at 0 as the default, and the state of a
 * response, with Waiting at 0.
 */
namespace DecksAndDungeons.Server.SeverQueue
{
        internal enum CurrentServerAction { None,GetLeaderBoards,UploadMonsters,GetEnemy,UploadBattleResult,GetBattleRecords,GetHallOfHeroes,
            GetFriendMonsters,UploadMonsterForFriends,UsedFriendsMonster,GetSharedMonsterRecord,
            GetLiveServiceEvent,SubmitCheckInEvent,GetLiveServiceEventLeaderboard }
        internal enum ServerResponse { Waiting,TimeOut,GotEnemyToFight }
}
