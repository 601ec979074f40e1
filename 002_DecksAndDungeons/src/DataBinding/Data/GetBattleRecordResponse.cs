/*
 * Serializable reply to a battle record request: a status code plus record text, event ID, score
 * and rank, which the status-only constructor leaves at defaults.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class GetBattleRecordResponse:BaseSerializableData
	{
		public DecksServerResponseType responseType;
		public string RecordData;
		public int CurrentEventID;
		public int score;
		public int rank;
		public GetBattleRecordResponse()
		{
		}
		public GetBattleRecordResponse(DecksServerResponseType responsetype)
		{
			responseType = responsetype;
		}
	}
}
