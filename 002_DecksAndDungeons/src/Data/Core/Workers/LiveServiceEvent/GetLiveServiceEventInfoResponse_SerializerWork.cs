/*
 * Converts a GetLiveServiceEventResponse to and from binary in a fixed order. The response type
 * goes first as an int, then the event ID and the end date as ticks. Last comes a count-prefixed
 * list of Reward_Payload items, each handled by its own worker.
 */
using System;
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;

namespace DecksAndDungeons.Data.Core.Workers.LiveServiceEvent
{
	internal class GetLiveServiceEventInfoResponse_SerializerWork : BaseSerializerWorker<GetLiveServiceEventResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetLiveServiceEventResponse inData)
		{
			inBWriter.Write((int)(inData.responseType));
			inBWriter.Write(inData.eventIDreturned);
			// Only Ticks is stored, so the DateTime Kind is not kept, and the reader rebuilds the
			// date with Kind Unspecified.
			inBWriter.Write(inData.endDate.Ticks);
			// The count goes first so the reader knows how many Reward_Payload records to read
			// back.
			inBWriter.Write(inData.payload.Count);
			for(int _idx = 0; _idx < inData.payload.Count; ++_idx)
				Spring.DataBinding.Utils.SerializeWithWorker(ref inBWriter, inData.payload[_idx]);
		}

		public override GetLiveServiceEventResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetLiveServiceEventResponse _res = new GetLiveServiceEventResponse();
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			_res.eventIDreturned = inReader.ReadInt32();
			_res.endDate = new DateTime(inReader.ReadInt64());
			_res.payload = new System.Collections.Generic.List<Reward_Payload>();
			int _count = inReader.ReadInt32();
			for(int _idx = 0; _idx < _count; ++_idx)
				_res.payload.Add(Spring.DataBinding.Utils.DeserializeWithWorker<Reward_Payload>(ref inReader));
			return _res;
		}
	}
}
