/*
 * Holds one leaderboard row of ID, score, rank and name, which LeaderboardEntry_SerializerWork
 * sends over the wire.
 */
namespace DecksAndDungeons.Data.Core.GameData.LiveServiceEvent
{
	public class Leaderboard_Entry
	{
		public string ID = "";
		public int Score;
		public int Rank = -1;
		public string Name = "";

		public Leaderboard_Entry()
		{
		}
		
		public Leaderboard_Entry(string _id, int _score, int _rank, string _name)
		{
			ID = _id;
			Score = _score;
			Rank = _rank;
			Name = _name;
		}
		
		/// <summary>
		/// Name keeps its empty-string default here.
		/// </summary>
		public Leaderboard_Entry(string _id, int _score, int _rank)
		{
			ID = _id;
			Score = _score;
			Rank = _rank;
		}
	}
}
