/*
 * Converts one leaderboard entry to and from bytes; GetLeaderBoardResponse lists these and handles
 * each through Spring.DataBinding.Utils by type.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// Pixid, MonsterpParty, Score, then Rank; neither string may be null.
	/// </summary>
	internal class TDnDLBoard_SerializerWork : BaseSerializerWorker<TDnDLBoard>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, TDnDLBoard inData)
		{
			// Same fields and order as a HeroRecord, without its leading EVentID.
			inBWriter.Write(inData.Pixid);
			inBWriter.Write(inData.MonsterpParty);
			inBWriter.Write(inData.Score);
			inBWriter.Write(inData.Rank);
		}

		public override TDnDLBoard ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			TDnDLBoard _res = new TDnDLBoard();
			_res.Pixid = inReader.ReadString();
			_res.MonsterpParty = inReader.ReadString();
			_res.Score = inReader.ReadInt32();
			// Rank is last: two strings, then two four-byte ints.
			_res.Rank = inReader.ReadInt32();
			return _res;
		}
	}
}
