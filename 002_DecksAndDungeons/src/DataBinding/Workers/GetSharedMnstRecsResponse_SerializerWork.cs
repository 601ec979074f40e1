/*
 * Converts a GetSharedMnstRecsResponse to and from binary as the response type cast to a 32-bit
 * int, then the Payload string.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.DataBinding.Workers
{
	public class GetSharedMnstRecsResponse_SerializerWork : BaseSerializerWorker<GetSharedMnstRecsResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetSharedMnstRecsResponse inData)
		{
			inBWriter.Write((int)(inData.responseType));
			inBWriter.Write(inData.Payload);
		}

		public override GetSharedMnstRecsResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetSharedMnstRecsResponse _res = new GetSharedMnstRecsResponse();
			// The int is cast back to DecksServerResponseType without a range check, so any value
			// read is accepted.
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			_res.Payload = inReader.ReadString();
			return _res;
		}
	}
}
