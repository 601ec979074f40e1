namespace DecksAndDungeons.DataBinding.GameData
{
	/// <summary>
	/// Count must stay last so it equals the number of event types.
	/// </summary>
	public enum LiveServiceEventTYPE
	{
		CHECKIN_EVENT,
		
		//LAST DO NOT COMMIT BELOW THIS
		Count,
	}
}
