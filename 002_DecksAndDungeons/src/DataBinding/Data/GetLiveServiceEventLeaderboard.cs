/*
 * Defines the request and response for a live service event leaderboard. The request names the
 * master ID, the event, the player's pixID and whether top ranks are wanted too. The response
 * returns the player's entry, the top ranks and the current event ID.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;
using System.Collections.Generic;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class GetLiveServiceEventLeaderboardRequest : BaseSerializableData
	{
		public string masterID;
		public int eventID;
		public string pixID;
		public bool RequestTop10Too;

		// Constructors
		public GetLiveServiceEventLeaderboardRequest()
		{
		}
		public GetLiveServiceEventLeaderboardRequest(string _masterID, int _eventID, string _pixID, bool _RequestTop10Too)
		{
			masterID = _masterID;
			eventID = _eventID;
			pixID = _pixID;
			RequestTop10Too = _RequestTop10Too;
		}
	}
	
	[Spring.DataBinding.SerializableClass]
	public class GetLiveServiceEventLeaderboardResponse : BaseSerializableData
	{
		public DecksServerResponseType responseType;
		public Leaderboard_Entry userEntry;
		public List<Leaderboard_Entry> topRanks;
		public int currentEventID;

		// Constructors
		public GetLiveServiceEventLeaderboardResponse()
		{
			// Before any data is filled in, these defaults give an empty entry with Rank -1, an
			// empty list and currentEventID -1.
			userEntry = new Leaderboard_Entry();
			topRanks = new List<Leaderboard_Entry>();
			currentEventID = -1;
		}
	}
}
