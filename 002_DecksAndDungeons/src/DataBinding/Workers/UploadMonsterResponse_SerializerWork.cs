/*
 * Converts the reply to a party upload to and from bytes: two four-byte ints, eight bytes in all.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// The response type as an int, then the event id.
	/// </summary>
	internal class UploadMonsterResponse_SerializerWork : BaseSerializerWorker<UploadMonsterResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, UploadMonsterResponse inData)
		{
			// Lower-case responsetype, as in SubmitBattleResultResponse, written as its int value.
			inBWriter.Write((int)(inData.responsetype));
			inBWriter.Write(inData.CurrentEventID);
		}

		public override UploadMonsterResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			UploadMonsterResponse _res = new UploadMonsterResponse();
			// Cast back with no check that the number names a member.
			_res.responsetype = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			_res.CurrentEventID = inReader.ReadInt32();
			return _res;
		}
	}
}
