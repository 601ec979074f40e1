using System;
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;
using System.Collections.Generic;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class GetLiveServiceEventRequest : BaseSerializableData
	{
		public string MasterID;
		/// <summary>
		/// The parameterless constructor also sets this to -1, so it opts out unless it is set.
		/// </summary>
		public int OldEventIDOverride;   // This is to override the live service events id, return the old event eventtable id. -1 to opt out.

		// Constructors
		public GetLiveServiceEventRequest()
		{
			OldEventIDOverride = -1;
		}
		public GetLiveServiceEventRequest(string _masterID, int _getThisOldEventID = -1)
		{
			MasterID = _masterID;
			OldEventIDOverride = _getThisOldEventID;
		}
	}
	
	/// <summary>
	/// The constructor leaves payload null; it must be assigned before writing.
	/// </summary>
	[Spring.DataBinding.SerializableClass]
	public class GetLiveServiceEventResponse : BaseSerializableData
	{
		public DecksServerResponseType responseType;
		public int eventIDreturned;
		/// <summary>
		/// Only the tick count is serialized.
		/// </summary>
		public DateTime endDate;
		public List<Reward_Payload> payload;

		// Constructors
		public GetLiveServiceEventResponse()
		{}
	}
}
