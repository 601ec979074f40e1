namespace Spring.UI.Panel.SubPanel.Clan
{
	/// <summary>
	/// The clan sub-pages. COUNT stands for none.
	/// </summary>
	internal enum ClanPageState
	{
		VIEW_CLAN,
		VIEW_REQUESTS,
		CREATE_CLAN,
		FIND_CLAN,
		COUNT
	}
}
