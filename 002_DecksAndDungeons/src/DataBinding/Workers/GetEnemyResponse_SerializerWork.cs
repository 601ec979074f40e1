/*
 * Converts an enemy response to and from bytes, field by field in one fixed order that Read
 * follows exactly.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Workers
{
	/// <summary>
	/// The response type as an int, PartyData, Score, Rank, EnemyPIXID, then the event id.
	/// </summary>
	internal class GetEnemyResponse_SerializerWork : BaseSerializerWorker<GetEnemyResponse>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, GetEnemyResponse inData)
		{
			// Written as a four-byte int and cast back on read with no range check.
			inBWriter.Write((int)(inData.responseType));
			// PartyData and EnemyPIXID are length-prefixed strings and must not be null when
			// written.
			inBWriter.Write(inData.PartyData);
			inBWriter.Write(inData.Score);
			inBWriter.Write(inData.Rank);
			inBWriter.Write(inData.EnemyPIXID);
			inBWriter.Write(inData.CurrentEventID);
		}

		public override GetEnemyResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			GetEnemyResponse _res = new GetEnemyResponse();
			_res.responseType = (DecksAndDungeons.DataBinding.GameData.DecksServerResponseType)inReader.ReadInt32();
			_res.PartyData = inReader.ReadString();
			_res.Score = inReader.ReadInt32();
			_res.Rank = inReader.ReadInt32();
			_res.EnemyPIXID = inReader.ReadString();
			// This is the last field, so a stream that ends early makes ReadInt32 throw here
			// rather than leave the id at 0.
			_res.CurrentEventID = inReader.ReadInt32();
			return _res;
		}
	}
}
