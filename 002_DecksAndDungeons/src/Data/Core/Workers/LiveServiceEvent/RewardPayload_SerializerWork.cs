/*
 * Converts one Reward_Payload to and from binary as the Payload string, then MinRank. The event
 * info and check-in response workers call it once per list item.
 */
using System.IO;
using Spring.DataBinding.Workers;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;

namespace DecksAndDungeons.Data.Core.Workers.LiveServiceEvent
{
	internal class RewardPayload_SerializerWork : BaseSerializerWorker<Reward_Payload>
	{
		public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Reward_Payload inData)
		{
			// Payload must be set before writing, because BinaryWriter.Write(string) rejects null.
			inBWriter.Write(inData.Payload);
			inBWriter.Write(inData.MinRank);
		}

		public override Reward_Payload ReadInMemory_WithMemory(ref BinaryReader inReader)
		{
			Reward_Payload _res = new Reward_Payload();
			_res.Payload = inReader.ReadString();
			_res.MinRank = inReader.ReadInt32();
			return _res;
		}
	}
}
