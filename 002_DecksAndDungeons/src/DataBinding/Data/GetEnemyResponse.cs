/*
 * Serializable reply carrying a status code and, through the full constructor, an enemy's party
 * data, score, rank and ID.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class GetEnemyResponse:BaseSerializableData
	{
		public DecksServerResponseType responseType;
		public string PartyData;
		public int Score;
		public int Rank;
		public string EnemyPIXID;
		public int CurrentEventID;
		public GetEnemyResponse()
		{
		}
		public GetEnemyResponse(DecksServerResponseType _responsetype)
		{
			responseType = _responsetype;
		}
		/// <summary>
		/// CurrentEventID is not among the parameters, so it stays 0 unless set after construction.
		/// </summary>
		public GetEnemyResponse(DecksServerResponseType _responsetype,string _PartyData,int _Score, int _Rank,string _EnemyPIXID)
		{
			responseType = _responsetype;
			PartyData = _PartyData;
			Score = _Score;
			Rank = _Rank;
			EnemyPIXID = _EnemyPIXID;
		}
	}
}
