/*
 * Converts a hall-of-heroes request to and from bytes; its single int field takes four bytes.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// Only LastGet travels, as an int.
	/// </summary>
	internal class GetHeroesRequest_SerializerWork : BaseSerializerWorker<GetHeroesRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetHeroesRequest inData)
		{
			inBWriter.Write(inData.LastGet);
		}

		public override GetHeroesRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetHeroesRequest _res = new GetHeroesRequest();
			// Read takes the same four bytes Write put, so the body is four bytes long.
			_res.LastGet = inReader.ReadInt32();
			return _res;
		}
	}
}
