/*
 * Converts a SubmitLiveServiceCheckInResponse to and from binary: response type as an int, then a
 * count-prefixed list of Reward_Payload items written through their own worker, then
 * currentEventID.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;

namespace DecksAndDungeons.Data.Core.Workers.LiveServiceEvent
{
	internal class SubmitLIveServiceEventCheckInResponse_SerializerWork : BaseSerializerWorker<SubmitLiveServiceCheckInResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, SubmitLiveServiceCheckInResponse inData)
		{
			inBWriter.Write((int)(inData.responseType));
			inBWriter.Write(inData.payload.Count);
			for(int _idx = 0; _idx < inData.payload.Count; ++_idx)
				Spring.DataBinding.Utils.SerializeWithWorker(ref inBWriter, inData.payload[_idx]);
			// currentEventID trails the list, so a reader must consume every payload before it can
			// read this value.
			inBWriter.Write(inData.currentEventID);
		}

		public override SubmitLiveServiceCheckInResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			SubmitLiveServiceCheckInResponse _res = new SubmitLiveServiceCheckInResponse();
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			// The reader builds its own list and fills it with exactly the count read next; a
			// count of 0 leaves it empty.
			_res.payload = new System.Collections.Generic.List<Reward_Payload>();
			int _count = inReader.ReadInt32();
			for(int _idx = 0; _idx < _count; ++_idx)
				_res.payload.Add(Spring.DataBinding.Utils.DeserializeWithWorker<Reward_Payload>(ref inReader));
			_res.currentEventID = inReader.ReadInt32();
			return _res;
		}
	}
}
