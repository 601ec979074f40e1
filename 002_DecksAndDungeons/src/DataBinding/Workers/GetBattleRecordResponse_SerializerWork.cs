/*
 * Converts a battle-record response to and from bytes, with Read taking the fields in the same
 * order Write puts them. A change to one method has to be made to the other too.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// The response type as an int, RecordData, then the event id, score and rank.
	/// </summary>
	internal class GetBattleRecordResponse_SerializerWork : BaseSerializerWorker<GetBattleRecordResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetBattleRecordResponse inData)
		{
			// The enum goes out as a four-byte int, and the reader casts it back without checking
			// that it names a member.
			inBWriter.Write((int)(inData.responseType));
			// RecordData must not be null when written.
			inBWriter.Write(inData.RecordData);
			inBWriter.Write(inData.CurrentEventID);
			inBWriter.Write(inData.score);
			inBWriter.Write(inData.rank);
		}

		public override GetBattleRecordResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetBattleRecordResponse _res = new GetBattleRecordResponse();
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			_res.RecordData = inReader.ReadString();
			_res.CurrentEventID = inReader.ReadInt32();
			_res.score = inReader.ReadInt32();
			_res.rank = inReader.ReadInt32();
			return _res;
		}
	}
}
