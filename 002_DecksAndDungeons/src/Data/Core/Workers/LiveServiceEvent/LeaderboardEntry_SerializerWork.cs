/*
 * Converts one Leaderboard_Entry to and from binary as ID, Score, Rank and Name. The leaderboard
 * response worker calls it once for the user entry and once per top-rank entry.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;

namespace DecksAndDungeons.Data.Core.Workers.LiveServiceEvent
{
	internal class LeaderboardEntry_SerializerWork : BaseSerializerWorker<Leaderboard_Entry>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Leaderboard_Entry inData)
		{
			inBWriter.Write(inData.ID);
			inBWriter.Write(inData.Score);
			inBWriter.Write(inData.Rank);
			inBWriter.Write(inData.Name);
		}

		public override Leaderboard_Entry ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			// Starts from the default constructor, and every field is then overwritten from the
			// stream.
			Leaderboard_Entry _res = new Leaderboard_Entry();
			_res.ID = inReader.ReadString();
			_res.Score = inReader.ReadInt32();
			_res.Rank = inReader.ReadInt32();
			_res.Name = inReader.ReadString();
			return _res;
		}
	}
}
