/*
 * Converts a leaderboard request to and from bytes: three bools, a string and an int in one fixed
 * order that Read repeats.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// GetMe, MyPixID, Month, AlsoGetTop10, then ForceUpdate; MyPixID must not be null.
	/// </summary>
	internal class GetLeaderBoardRequest_SerializerWork : BaseSerializerWorker<GetLeaderBoardRequest>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetLeaderBoardRequest inData)
		{
			// Each bool is written as a single byte and read back with ReadBoolean.
			inBWriter.Write(inData.GetMe);
			inBWriter.Write(inData.MyPixID);
			// Month travels as a four-byte int with no range check in either direction.
			inBWriter.Write(inData.Month);
			inBWriter.Write(inData.AlsoGetTop10);
			inBWriter.Write(inData.ForceUpdate);
		}

		public override GetLeaderBoardRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetLeaderBoardRequest _res = new GetLeaderBoardRequest();
			_res.GetMe = inReader.ReadBoolean();
			_res.MyPixID = inReader.ReadString();
			_res.Month = inReader.ReadInt32();
			_res.AlsoGetTop10 = inReader.ReadBoolean();
			_res.ForceUpdate = inReader.ReadBoolean();
			return _res;
		}
	}
}
