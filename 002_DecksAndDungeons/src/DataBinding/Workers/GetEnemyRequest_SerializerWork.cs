/*
 * Converts an enemy request to and from bytes: two fixed fields, then the BlockPix list as a count
 * followed by its strings.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// MyPixID, the flag x, then the count of blocked ids and each id.
	/// </summary>
	internal class GetEnemyRequest_SerializerWork : BaseSerializerWorker<GetEnemyRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetEnemyRequest inData)
		{
			inBWriter.Write(inData.MyPixID);
			inBWriter.Write(inData.x);
			// For example, a BlockPix of two ids goes out as 2, then each id as its own
			// length-prefixed string.
			inBWriter.Write(inData.BlockPix.Count);
			foreach(string _try_BlockPix in inData.BlockPix)
			{
				inBWriter.Write(_try_BlockPix);
			}
		}

		public override GetEnemyRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetEnemyRequest _res = new GetEnemyRequest();
			_res.MyPixID = inReader.ReadString();
			_res.x = inReader.ReadBoolean();
			int _count = inReader.ReadInt32();
			// A count of 0 adds nothing; ids are added to the list the new request already holds.
			for(int _idx = 0; _idx < _count; ++_idx)
				_res.BlockPix.Add(inReader.ReadString());
			return _res;
		}
	}
}
