/*
 * Serializable request carrying one player ID, MyPixID, for which a battle record is asked.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class GetBattleRecordRequest:BaseSerializableData
	{
		public string MyPixID;
		public GetBattleRecordRequest()
		{
			
		}
		public GetBattleRecordRequest(string _MyPIXID)
		{
			MyPixID=_MyPIXID;
		}
	}
}
