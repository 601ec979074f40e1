/*
 * Ten daily tasks at 0 to 9; Count is 10, and CompleteAll, declared after it, is 11.
 */
namespace DecksAndDungeons.PlayerDir.Dly
{
        internal enum DailyChallenge
        {
            LootDungeon, BeatDungeons, KillMonsters, CaptureMonsters, SendTracker, BeatTracker, RefreshAuctionHouse,DrawCommonCardPack,PlayPVP,WinPVP,
            Count,CompleteAll
        }
    


}
