/*
 * Clan button kinds numbered 0 to 6; Count equals 7.
 */
namespace DecksAndDungeons.Clan
{
	enum ClanButtonType
	{
		CheckIn,
		ViewClan,
		ViewLeaderboard,
		ViewRewards,
		ClaimRewards,
		SignIn,
		CreateOrJoinClan,
		Count
	}
}
