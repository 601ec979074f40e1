/*
 * Converts a GetLiveServiceEventLeaderboardResponse to and from binary: response type, the
 * caller's own entry, a count-prefixed list of top ranks, then the current event ID. Each
 * Leaderboard_Entry goes through its own worker via SerializeWithWorker and DeserializeWithWorker,
 * so this layout also depends on that worker's field order.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;

namespace DecksAndDungeons.Data.Core.Workers.LiveServiceEvent
{
	internal class GetLiveServiceEventLeaderboardResponse_SerializerWork : BaseSerializerWorker<GetLiveServiceEventLeaderboardResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetLiveServiceEventLeaderboardResponse inData)
		{
			inBWriter.Write((int)(inData.responseType));
			Spring.DataBinding.Utils.SerializeWithWorker(ref inBWriter, inData.userEntry);
			inBWriter.Write(inData.topRanks.Count);
			for(int _idx = 0; _idx < inData.topRanks.Count; ++_idx)
				Spring.DataBinding.Utils.SerializeWithWorker(ref inBWriter, inData.topRanks[_idx]);
			// currentEventID comes after the list, so the reader can only reach it once every
			// entry has been consumed.
			inBWriter.Write(inData.currentEventID);
		}

		public override GetLiveServiceEventLeaderboardResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetLiveServiceEventLeaderboardResponse _res = new GetLiveServiceEventLeaderboardResponse();
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			_res.userEntry = Spring.DataBinding.Utils.DeserializeWithWorker<Leaderboard_Entry>(ref inReader);
			_res.topRanks = new System.Collections.Generic.List<Leaderboard_Entry>();
			// With a count of 0 the loop is skipped and topRanks stays empty.
			int _count = inReader.ReadInt32();
			for(int _idx = 0; _idx < _count; ++_idx)
				_res.topRanks.Add(Spring.DataBinding.Utils.DeserializeWithWorker<Leaderboard_Entry>(ref inReader));
			_res.currentEventID = inReader.ReadInt32();
			return _res;
		}
	}
}
