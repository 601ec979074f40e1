/*
 * Returns a check-in's response type, reward payloads and current event ID.
 */
using Spring.DataBinding;
using System.Collections.Generic;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class SubmitLiveServiceCheckInResponse : BaseSerializableData
	{
		public DecksServerResponseType responseType;
		public List<Reward_Payload> payload;
		public int currentEventID;

		// Constructors
		public SubmitLiveServiceCheckInResponse()
		{
			// A default response carries an empty list and an event ID of -1 until these are set.
			payload = new List<Reward_Payload>();
			currentEventID = -1;
		}
	}
}
