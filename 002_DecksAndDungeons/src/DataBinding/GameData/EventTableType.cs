/*
 * Enumerates two event table kinds, DailyCheckIn and ClanLeaderboard, numbered 0 and 1.
 */
namespace DecksAndDungeons.DataBinding.GameData
{
	public enum EventTableType
	{
		DailyCheckIn,
		ClanLeaderboard,
	}
}
