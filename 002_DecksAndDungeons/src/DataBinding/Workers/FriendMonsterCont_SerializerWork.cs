/*
 * Converts one FriendMonsterCont to and from binary as PIXID, then PayLoad.
 * GetFriendMonstersResponse_SerializerWork calls it once per list item.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	internal class FriendMonsterCont_SerializerWork : BaseSerializerWorker<FriendMonsterCont>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, FriendMonsterCont inData)
		{
			// Both strings must be non-null, since BinaryWriter.Write(string) throws on null.
			inBWriter.Write(inData.PIXID);
			inBWriter.Write(inData.PayLoad);
		}

		public override FriendMonsterCont ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			FriendMonsterCont _res = new FriendMonsterCont();
			_res.PIXID = inReader.ReadString();
			_res.PayLoad = inReader.ReadString();
			return _res;
		}
	}
}
