/*
 * Serializable reply holding a status code, leaderboard entries of type TDnDLBoard and the current
 * event ID.
 */
using System.Collections.Generic;
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class GetLeaderBoardResponse:BaseSerializableData
	{
		public DecksServerResponseType responseType;
		public List<TDnDLBoard>leaderboardentries;
		public int CurrentEventID;
		public GetLeaderBoardResponse()
		{
			leaderboardentries=new List<TDnDLBoard>();
		}
		public GetLeaderBoardResponse(DecksServerResponseType _responsetype, List<TDnDLBoard>_leaderboardentries=null)
		{
			responseType = _responsetype;
			// A passed list is stored by reference, not copied, so later changes by the caller
			// show here; null becomes a new empty list.
			if(_leaderboardentries!=null)
			{
				leaderboardentries = _leaderboardentries;
			}
			else
			{
				leaderboardentries = new List<TDnDLBoard>();
			}
		}
	}
}
