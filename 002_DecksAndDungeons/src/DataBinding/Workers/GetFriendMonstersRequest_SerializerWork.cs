/*
 * Converts a GetFriendMonstersRequest to and from binary as an int count followed by that many
 * length-prefixed PIXIDsToGet strings.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.DataBinding.Workers
{
	internal class GetFriendMonstersRequest_SerializerWork : BaseSerializerWorker<GetFriendMonstersRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetFriendMonstersRequest inData)
		{
			inBWriter.Write(inData.PIXIDsToGet.Count);
			foreach(string _try_PIXIDsToGet in inData.PIXIDsToGet)
			{
				inBWriter.Write(_try_PIXIDsToGet);
			}
		}

		public override GetFriendMonstersRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetFriendMonstersRequest _res = new GetFriendMonstersRequest();
			int _count = inReader.ReadInt32();
			// The reader replaces the constructor's empty list with a new one. For example, with
			// two IDs written, it reads count 2 and then two strings.
			_res.PIXIDsToGet = new System.Collections.Generic.List<string>();
			for(int _idx = 0; _idx < _count; ++_idx)
				_res.PIXIDsToGet.Add(inReader.ReadString());
			return _res;
		}
	}
}
