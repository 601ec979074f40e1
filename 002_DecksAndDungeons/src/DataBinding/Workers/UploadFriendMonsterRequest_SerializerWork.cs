/*
 * Converts an UploadFriendMonsterRequest to and from binary as PIXID, then PayLoad, both
 * length-prefixed strings.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.DataBinding.Workers
{
	internal class UploadFriendMonsterRequest_SerializerWork : BaseSerializerWorker<UploadFriendMonsterRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, UploadFriendMonsterRequest inData)
		{
			inBWriter.Write(inData.PIXID);
			inBWriter.Write(inData.PayLoad);
		}

		public override UploadFriendMonsterRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			UploadFriendMonsterRequest _res = new UploadFriendMonsterRequest();
			// Reads must keep the write order; both fields are strings, so a swap would silently
			// exchange them.
			_res.PIXID = inReader.ReadString();
			_res.PayLoad = inReader.ReadString();
			return _res;
		}
	}
}
