/*
 * Converts a party upload request to and from bytes as two length-prefixed strings, party first,
 * then id.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// PartyData then pixid; neither may be null.
	/// </summary>
	internal class UploadMonsterRequest_SerializerWork : BaseSerializerWorker<UploadMonsterRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, UploadMonsterRequest inData)
		{
			inBWriter.Write(inData.PartyData);
			inBWriter.Write(inData.pixid);
		}

		public override UploadMonsterRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			UploadMonsterRequest _res = new UploadMonsterRequest();
			_res.PartyData = inReader.ReadString();
			// Order must match Write: swapping the two reads would swap party and id without any
			// error, since both are strings.
			_res.pixid = inReader.ReadString();
			return _res;
		}
	}
}
