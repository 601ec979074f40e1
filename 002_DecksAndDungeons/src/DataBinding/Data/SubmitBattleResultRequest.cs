/*
 * Serializable request reporting one battle: the player's and enemy's IDs, whether it was a win,
 * the enemy's record text and a ForceUpdate flag, each set straight from its constructor argument.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class SubmitBattleResultRequest:BaseSerializableData
	{
		public string MyPixID;
		public string EnemyPixID;
		public bool WasWin;
		public string EnemyRecord;
		public bool ForceUpdate;
		public SubmitBattleResultRequest()
		{
		}
		public SubmitBattleResultRequest(string _MyPixID, string _EnemyPixID, bool _WasWin, string _EnemyRecord, bool _ForceUpdate)
		{
			MyPixID = _MyPixID;
			EnemyPixID = _EnemyPixID;
			WasWin = _WasWin;
			EnemyRecord = _EnemyRecord;
			ForceUpdate = _ForceUpdate;
		}
	}
}
