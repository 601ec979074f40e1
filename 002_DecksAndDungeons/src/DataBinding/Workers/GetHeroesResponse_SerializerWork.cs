/*
 * Converts a hall-of-heroes response to and from bytes. The list of hero records is
 * length-prefixed, and each record is handed to Spring.DataBinding.Utils, which handles it by its
 * type rather than inline here.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// The response type as an int, then the count of hero records and each record.
	/// </summary>
	internal class GetHeroesResponse_SerializerWork : BaseSerializerWorker<GetHeroesResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetHeroesResponse inData)
		{
			inBWriter.Write((int)(inData.responseType));
			// For example, with no records Write puts the type and then 0, and Read adds nothing.
			inBWriter.Write(inData.herorecords.Count);
			for(int _idx = 0; _idx < inData.herorecords.Count; ++_idx)
				Spring.DataBinding.Utils.SerializeWithWorker(ref inBWriter, inData.herorecords[_idx]);
		}

		public override GetHeroesResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetHeroesResponse _res = new GetHeroesResponse();
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			int _count = inReader.ReadInt32();
			for(int _idx = 0; _idx < _count; ++_idx)
				_res.herorecords.Add(Spring.DataBinding.Utils.DeserializeWithWorker<HeroRecord>(ref inReader));
			return _res;
		}
	}
}
