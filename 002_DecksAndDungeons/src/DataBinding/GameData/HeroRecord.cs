namespace DecksAndDungeons.DataBinding.GameData
{
	/// <summary>
	/// One hall of heroes entry: the event it was won in, the winner's id and party, score and rank.
	/// </summary>
	public class HeroRecord
	{
		public int EVentID;
		public string Pixid;
		public string MonsterpParty;
		public int Score;
		public int Rank;
	}
}
