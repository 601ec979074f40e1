/*
 * Converts a UsedFriendsMonsterResponse to and from binary as one 32-bit int holding the response
 * type, four bytes in all.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.DataBinding.Workers
{
	public class UsedFriendsMonsterResponse_SerializerWork : BaseSerializerWorker<UsedFriendsMonsterResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, UsedFriendsMonsterResponse inData)
		{
			inBWriter.Write((int)(inData.responseType));
		}

		public override UsedFriendsMonsterResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			UsedFriendsMonsterResponse _res = new UsedFriendsMonsterResponse();
			// The int read is cast back to DecksServerResponseType with no range check.
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			return _res;
		}
	}
}
