namespace DecksAndDungeons.DataBinding.GameData
{
	public enum DecksServerResponseType
	{
		/// <summary>
		/// First member, so a response field left unset reads as this value.
		/// </summary>
		Unassigned_None,
		ServerTimeOut,
		NoError_EverythingIsGreat,
		EntryNotFound,
		TableNotFound,
		/// <summary>
		/// Reported while the server is still creating a table; the request is worth repeating
		/// later.
		/// </summary>
		Wait_MakingTable
	}
}
