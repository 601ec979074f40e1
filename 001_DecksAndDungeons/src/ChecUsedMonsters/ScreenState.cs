/*
 * Four screen stages, numbered 0 to 3 in declaration order.
 */
namespace DecksAndDungeons.ChecUsedMonsters
{
	enum ScreenState
	{
		WaitingToUpload,
		RewardKeyGetForWin,
		CheckingMyRescords,
		GiveKeys
	}
}
