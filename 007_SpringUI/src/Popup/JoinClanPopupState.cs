namespace Spring.UI.Popup
{
	/// <summary>
	/// Waiting for the server, then its answer.
	/// </summary>
	enum JoinClanPopupState
	{
		WAITING,
		SUCCESS,
		FAIL
	}
}
