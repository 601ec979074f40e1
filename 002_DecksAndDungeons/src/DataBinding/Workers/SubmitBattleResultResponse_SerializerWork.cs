/*
 * Converts the reply to a battle-result submission to and from bytes: four four-byte ints, sixteen
 * bytes in all.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// The response type as an int, then Rank, Score and the event id.
	/// </summary>
	internal class SubmitBattleResultResponse_SerializerWork : BaseSerializerWorker<SubmitBattleResultResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, SubmitBattleResultResponse inData)
		{
			// The field here is named responsetype, in lower case, unlike responseType on the
			// other responses.
			inBWriter.Write((int)(inData.responsetype));
			inBWriter.Write(inData.Rank);
			inBWriter.Write(inData.Score);
			inBWriter.Write(inData.CurrentEventID);
		}

		public override SubmitBattleResultResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			SubmitBattleResultResponse _res = new SubmitBattleResultResponse();
			// Cast back with no check that the number names a member.
			_res.responsetype = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			// Here Rank comes before Score, unlike in GetEnemyResponse.
			_res.Rank = inReader.ReadInt32();
			_res.Score = inReader.ReadInt32();
			_res.CurrentEventID = inReader.ReadInt32();
			return _res;
		}
	}
}
