/*
 * Converts a GetSharedMnstRecsRequest to and from binary as the single MyPixID string, which must
 * be non-null when written because BinaryWriter.Write(string) throws on null.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.DataBinding.Workers
{
	public class GetSharedMnstRecsRequest_SerializerWork : BaseSerializerWorker<GetSharedMnstRecsRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetSharedMnstRecsRequest inData)
		{
			inBWriter.Write(inData.MyPixID);
		}

		public override GetSharedMnstRecsRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetSharedMnstRecsRequest _res = new GetSharedMnstRecsRequest();
			_res.MyPixID = inReader.ReadString();
			return _res;
		}
	}
}
