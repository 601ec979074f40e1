/*
 * Status messages for clan events, with None at 0 and Custom last at 18, after the server,
 * check-in, leaderboard and sync states.
 */
namespace DecksAndDungeons.Clan.Text
{
	public enum EventTextState
	{
		None,
		WaitingForServer,
		ServerError,
		ServerTimeOut,
		NoInternetOrServerConnection,
		RetrieveEventSuccess,
		CheckingIn,
		CheckInSuccess,
		CheckInAlready,
		RetrievingEventInfo,
		TablesSettingUp,
		ClanNotInSync,
		GettingLeaderboards,
		LeaderboardEmpty,
		LeaderboardEmpty_LastEvent,
		DuplicateRewardClaim,
		EventOutOfSync_PleaseWait,
		WasNotInClanForOldEvent,
		Custom
	}
}
