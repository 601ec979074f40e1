/*
 * Holds the clan check-in master ID; GetLeaderboardLength returns 10 whichever ID is passed.
 */
namespace DecksAndDungeons.DataBinding.GameData
{
	public class LiveServiceEventData
	{
		public static string DND_ClanCheckInMasterID = "dnd_cdc";

		public static int GetLeaderboardLength(string masterID)
		{
			return masterID == DND_ClanCheckInMasterID ? 10 : 10;
		}
	}
}
