namespace Spring.UI.Popup
{
	/// <summary>
	/// The action picked in the clan member action popup.
	/// </summary>
	enum ClanMemberAction
	{
		NONE
	}
}
