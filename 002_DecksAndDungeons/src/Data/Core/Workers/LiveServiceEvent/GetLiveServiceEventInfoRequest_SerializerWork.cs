/*
 * Converts a GetLiveServiceEventRequest to and from binary: MasterID as a length-prefixed string,
 * then OldEventIDOverride as a 32-bit int.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;

namespace DecksAndDungeons.Data.Core.Workers.LiveServiceEvent
{
	internal class GetLiveServiceEventInfoRequest_SerializerWork : BaseSerializerWorker<GetLiveServiceEventRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetLiveServiceEventRequest inData)
		{
			inBWriter.Write(inData.MasterID);
			inBWriter.Write(inData.OldEventIDOverride);
		}

		public override GetLiveServiceEventRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			// Reads must follow the write order exactly, because swapping them would read the
			// int's bytes as a string length.
			GetLiveServiceEventRequest _res = new GetLiveServiceEventRequest();
			_res.MasterID = inReader.ReadString();
			_res.OldEventIDOverride = inReader.ReadInt32();
			return _res;
		}
	}
}
