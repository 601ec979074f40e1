/*
 * Converts a GetFriendMonstersResponse to and from binary: response type as an int, then a
 * count-prefixed list of FriendMonsterCont items, each handled by that type's worker.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	internal class GetFriendMonstersResponse_SerializerWork : BaseSerializerWorker<GetFriendMonstersResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetFriendMonstersResponse inData)
		{
			inBWriter.Write((int)(inData.responseType));
			inBWriter.Write(inData.friendmonsters.Count);
			foreach(var _try_friendmonsters in inData.friendmonsters)
			{
				Spring.DataBinding.Utils.SerializeWithWorker(ref inBWriter, _try_friendmonsters);
			}
		}

		public override GetFriendMonstersResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetFriendMonstersResponse _res = new GetFriendMonstersResponse();
			// The list is built before the response type is read. This only orders object setup
			// and does not change the stream order, which still starts with the type.
			_res.friendmonsters = new System.Collections.Generic.List<FriendMonsterCont>();
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			int _count = inReader.ReadInt32();
			for(int _idx = 0; _idx < _count; ++_idx)
				_res.friendmonsters.Add(Spring.DataBinding.Utils.DeserializeWithWorker<FriendMonsterCont>(ref inReader));
			return _res;
		}
	}
}
