/*
 * Serializable reply to a submitted battle result, carrying a status code, rank, score and event
 * ID.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class SubmitBattleResultResponse:BaseSerializableData
	{
		public DecksServerResponseType responsetype;
		public int Rank;
		public int Score;
		public int CurrentEventID;
		public SubmitBattleResultResponse()
		{
		}
		/// <summary>
		/// Rank and Score default to -1 when omitted; CurrentEventID is not set here.
		/// </summary>
		public SubmitBattleResultResponse(DecksServerResponseType _responsetype, int _Rank=-1, int _Score=-1)
		{
			responsetype = _responsetype;
			Rank = _Rank;
			Score = _Score;
		}
	}
}
