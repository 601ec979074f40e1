/*
 * Converts a battle-result submission to and from bytes: three strings and two bools in a fixed
 * order that Read repeats field for field.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// MyPixID, EnemyPixID, WasWin, EnemyRecord, then ForceUpdate; no string may be null.
	/// </summary>
	internal class SubmitBattleResultRequest_SerializerWork : BaseSerializerWorker<SubmitBattleResultRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, SubmitBattleResultRequest inData)
		{
			inBWriter.Write(inData.MyPixID);
			inBWriter.Write(inData.EnemyPixID);
			// The win flag takes one byte and sits between the two id strings and EnemyRecord.
			inBWriter.Write(inData.WasWin);
			inBWriter.Write(inData.EnemyRecord);
			// ForceUpdate is last, so any field added after it must also be read after it in Read.
			inBWriter.Write(inData.ForceUpdate);
		}

		public override SubmitBattleResultRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			SubmitBattleResultRequest _res = new SubmitBattleResultRequest();
			_res.MyPixID = inReader.ReadString();
			_res.EnemyPixID = inReader.ReadString();
			_res.WasWin = inReader.ReadBoolean();
			_res.EnemyRecord = inReader.ReadString();
			_res.ForceUpdate = inReader.ReadBoolean();
			return _res;
		}
	}
}
