namespace Spring.UI.Popup
{
	/// <summary>
	/// Waiting for the server, then its answer.
	/// </summary>
	enum GetUserClanPopupState
	{
		WAITING,
		SUCCESS,
		FAIL
	}
}
