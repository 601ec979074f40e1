/*
 * Converts a UsedFriendsMonsterRequest to and from binary as FriendPIXID, then PayLoad, both
 * length-prefixed strings.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.DataBinding.Workers
{
	public class UsedFriendsMonsterRequest_SerializerWork : BaseSerializerWorker<UsedFriendsMonsterRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, UsedFriendsMonsterRequest inData)
		{
			// Both fields must be non-null here, since BinaryWriter.Write(string) throws on null,
			// and the reader expects them back in this same order.
			inBWriter.Write(inData.FriendPIXID);
			inBWriter.Write(inData.PayLoad);
		}

		public override UsedFriendsMonsterRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			UsedFriendsMonsterRequest _res = new UsedFriendsMonsterRequest();
			_res.FriendPIXID = inReader.ReadString();
			_res.PayLoad = inReader.ReadString();
			return _res;
		}
	}
}
