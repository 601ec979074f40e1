/*
 * Converts a leaderboard response to and from bytes. It writes the type, then a length-prefixed
 * list of TDnDLBoard entries handed to Spring.DataBinding.Utils by type, then the event id.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// The response type as an int, the counted entries, then the event id.
	/// </summary>
	internal class GetLeaderBoardResponse_SerializerWork : BaseSerializerWorker<GetLeaderBoardResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetLeaderBoardResponse inData)
		{
			inBWriter.Write((int)(inData.responseType));
			inBWriter.Write(inData.leaderboardentries.Count);
			for(int _idx = 0; _idx < inData.leaderboardentries.Count; ++_idx)
				Spring.DataBinding.Utils.SerializeWithWorker(ref inBWriter, inData.leaderboardentries[_idx]);
			// This comes after the list, so Read must take exactly count entries before reaching
			// it. An entry worker that reads more or less than it wrote shifts this value.
			inBWriter.Write(inData.CurrentEventID);
		}

		public override GetLeaderBoardResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetLeaderBoardResponse _res = new GetLeaderBoardResponse();
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			// Zero entries are fine: the loop is simply skipped.
			int _count = inReader.ReadInt32();
			for(int _idx = 0; _idx < _count; ++_idx)
				_res.leaderboardentries.Add(Spring.DataBinding.Utils.DeserializeWithWorker<TDnDLBoard>(ref inReader));
			_res.CurrentEventID = inReader.ReadInt32();
			return _res;
		}
	}
}
