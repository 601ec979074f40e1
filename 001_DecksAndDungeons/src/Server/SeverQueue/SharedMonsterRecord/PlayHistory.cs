/*
 * Plain record of one play: player ID, int date, display name and win flag.
 */
namespace DecksAndDungeons.Server.SeverQueue.SharedMonsterRecord
{
	internal class PlayHistory
	{
		public string PIXID;

		public int Date;

		public string DisplayName;

		public bool WasWin;

		public PlayHistory()
		{
		}
	}
}
