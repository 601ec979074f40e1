namespace Spring.UI.Localization
{
	/// <summary>
	/// The texts of the social UI, looked up through TextDB.
	/// </summary>
	internal enum StringID
	{
		About,
		Add,
		AddFacebookFriends,
		Cancel,
		Change,
		ChangeNameCheck,
		ChangeNameFailed,
		ChangeNameSuccess,
		ClanActionPrompt,
		ClanButton,
		CreateClanFail,
		CreateClanPrompt,
		CreateClanSuccess,
		EnterClanCode,
		ErrorInternet,
		ErrorNoServer,
		ErrorTimeOut,
		ErrorUnknown,
		ExitClanFail,
		ExitClanSuccess,
		FacebookLogout,
		FindClanFailed,
		FriendAdded,
		GetAllFriends,
		Invite,
		InviteClanFriends,
		JoinClanFailed,
		Kick,
		LeaveClanCheck,
		Logout,
		MemberCount,
		NoServerConnectionRetry,
		NoUserWithThisFriendCode,
		OK,
		PartyListMax,
		PleaseWait,
		Promote,
		Refresh,
		RemoveFailedDueToInClan,
		RemoveVictory,
		RequestToJoinButton,
		SelectFriends,
		ViewMyClanButton,
		Waiting
	}
}
