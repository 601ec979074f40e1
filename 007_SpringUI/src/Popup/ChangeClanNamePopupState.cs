namespace Spring.UI.Popup
{
	/// <summary>
	/// Asking the player, waiting for the server, then its answer.
	/// </summary>
	enum ChangeClanNamePopupState
	{
		CONFIRM,
		WAITING,
		SUCCESS,
		FAIL
	}
}
