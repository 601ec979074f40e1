namespace Spring.UI.Popup
{
	/// <summary>
	/// Where the clan member action popup is.
	/// </summary>
	enum ClanMemberPopupState
	{
		WAIT_ACTION
	}
}
