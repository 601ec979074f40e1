/*
 * Converts an UploadFriendMonsterResponse to and from binary as a single 32-bit int holding the
 * response type.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.DataBinding.Workers
{
	internal class UploadFriendMonsterResponse_SerializerWork : BaseSerializerWorker<UploadFriendMonsterResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, UploadFriendMonsterResponse inData)
		{
			inBWriter.Write((int)(inData.responseType));
		}

		public override UploadFriendMonsterResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			UploadFriendMonsterResponse _res = new UploadFriendMonsterResponse();
			// The cast back to the enum does not check the range, so any int read is kept as it
			// is.
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			return _res;
		}
	}
}
