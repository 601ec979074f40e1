/*
 * Pairs a payload string with a MinRank, which defaults to -1 when the constructor is given none.
 */
namespace DecksAndDungeons.Data.Core.GameData.LiveServiceEvent
{
	public class Reward_Payload
	{
		public string Payload;
		public int MinRank;

		public Reward_Payload(string _payload, int _minRank = -1)
		{
			Payload = _payload;
			MinRank = _minRank;
		}

		public Reward_Payload()
		{

		}
	}
}
