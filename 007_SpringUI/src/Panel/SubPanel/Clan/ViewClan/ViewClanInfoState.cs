namespace Spring.UI.Panel.SubPanel.Clan.ViewClan
{
	/// <summary>
	/// What the view-clan page has slid in over its member list, if anything.
	/// </summary>
	enum ViewClanInfoState
	{
		NONE,
		CHANGE_NAME,
		INVITE
	}
}
