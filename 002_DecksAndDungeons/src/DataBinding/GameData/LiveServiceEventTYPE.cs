namespace DecksAndDungeons.DataBinding.GameData
{
	/// <summary>
	/// Count must stay last so it equals the number of event types.
	/// </summary>
	public enum LiveServiceEventTYPE
	{
		ClanDailyCheckIn,
		
		//LAST DO NOT COMMIT BELOW THIS
		Count,
	}
}
