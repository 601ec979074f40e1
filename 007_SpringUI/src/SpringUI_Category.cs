namespace Spring.UI
{
	/// <summary>
	/// The buttons a game can ask the social UI's main panel to offer.
	/// </summary>
	enum SpringUI_Category
	{
		UserPage,
		RecentActions,
		Friends,
		Invites,
		Scoreboard,
		AddFriends,
		About,
		Clan,
		YourAccount
	}
}
