/*
 * Converts a battle-record request to and from bytes. Only MyPixID travels, as one length-prefixed
 * string, and BinaryWriter refuses it if it is null.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	internal class GetBattleRecordRequest_SerializerWork : BaseSerializerWorker<GetBattleRecordRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetBattleRecordRequest inData)
		{
			inBWriter.Write(inData.MyPixID);
		}

		public override GetBattleRecordRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetBattleRecordRequest _res = new GetBattleRecordRequest();
			// Reads back exactly the one string Write put.
			_res.MyPixID = inReader.ReadString();
			return _res;
		}
	}
}
