/*
 * Converts a GetLiveServiceEventLeaderboardRequest to and from binary as masterID, eventID, pixID
 * and the RequestTop10Too flag, in that order.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.Data.Core.Workers.LiveServiceEvent
{
	internal class GetLiveServiceEventLeaderboardRequest_SerializerWork : BaseSerializerWorker<GetLiveServiceEventLeaderboardRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetLiveServiceEventLeaderboardRequest inData)
		{
			inBWriter.Write(inData.masterID);
			inBWriter.Write(inData.eventID);
			inBWriter.Write(inData.pixID);
			// Write(bool) takes one byte, which ReadBoolean matches on the read side.
			inBWriter.Write(inData.RequestTop10Too);
		}

		public override GetLiveServiceEventLeaderboardRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetLiveServiceEventLeaderboardRequest _res = new GetLiveServiceEventLeaderboardRequest();
			// Both strings must be non-null when writing, since BinaryWriter.Write(string) throws
			// on null.
			_res.masterID = inReader.ReadString();
			_res.eventID = inReader.ReadInt32();
			_res.pixID = inReader.ReadString();
			_res.RequestTop10Too = inReader.ReadBoolean();
			return _res;
		}
	}
}
