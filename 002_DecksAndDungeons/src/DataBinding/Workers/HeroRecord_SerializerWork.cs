/*
 * Converts one HeroRecord to and from bytes: three ints and two length-prefixed strings, read in
 * the order they are written.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// EVentID, Pixid, MonsterpParty, Score, then Rank; neither string may be null.
	/// </summary>
	internal class HeroRecord_SerializerWork : BaseSerializerWorker<HeroRecord>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, HeroRecord inData)
		{
			// TDnDLBoard's worker writes the same fields, minus EVentID, in the same order.
			inBWriter.Write(inData.EVentID);
			inBWriter.Write(inData.Pixid);
			inBWriter.Write(inData.MonsterpParty);
			inBWriter.Write(inData.Score);
			inBWriter.Write(inData.Rank);
		}

		public override HeroRecord ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			HeroRecord _res = new HeroRecord();
			_res.EVentID = inReader.ReadInt32();
			// Read sets every field, so none is left at its default.
			_res.Pixid = inReader.ReadString();
			_res.MonsterpParty = inReader.ReadString();
			_res.Score = inReader.ReadInt32();
			_res.Rank = inReader.ReadInt32();
			return _res;
		}
	}
}
