namespace Spring.UI
{
	/// <summary>
	/// The pages the sub panel can show. COUNT stands for none: no page, or no change asked for.
	/// </summary>
	enum SubPanelState
	{
		SOCIAL_LOGIN,
		DISPLAY_NAME,
		FRIENDS_LIST,
		ADD_FRIENDS_LIST,
		FRIEND_CODE,
		CLAN,
		CLOUD_SAVE,
		ABOUT,
		REDEEM_CODE,
		SIGN_IN_MESSAGE,
		COUNT
	}
}
