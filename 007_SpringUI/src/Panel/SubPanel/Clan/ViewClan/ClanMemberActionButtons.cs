namespace Spring.UI.Panel.SubPanel.Clan.ViewClan
{
	/// <summary>
	/// The actions the view-clan page can offer on a selected member.
	/// </summary>
	enum ClanMemberActionButtons
	{
		Promote,
		Demote,
		Kick,
		Quit,
		ChangeClanName,
		CancelJoinRequest
	}
}
