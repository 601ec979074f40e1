/*
 * Converts a SubmitLiveServiceCheckInRequest to and from binary as two length-prefixed strings,
 * MasterID then PixID.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;

namespace DecksAndDungeons.Data.Core.Workers.LiveServiceEvent
{
	internal class SubmitLiveServiceEventCheckInRequest_SerializerWork : BaseSerializerWorker<SubmitLiveServiceCheckInRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, SubmitLiveServiceCheckInRequest inData)
		{
			inBWriter.Write(inData.MasterID);
			inBWriter.Write(inData.PixID);
		}

		public override SubmitLiveServiceCheckInRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			SubmitLiveServiceCheckInRequest _res = new SubmitLiveServiceCheckInRequest();
			// Order matters: both fields are strings, so swapping the reads would not fail but
			// would swap the values.
			_res.MasterID = inReader.ReadString();
			_res.PixID = inReader.ReadString();
			return _res;
		}
	}
}
