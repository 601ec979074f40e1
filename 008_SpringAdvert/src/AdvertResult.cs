namespace SpringAdvert
{
	/// <summary>
	/// Member order is significant. The mediation layer's integer results are cast to this enum,
	/// and checks such as "== 1" depend on Playing being second. Insert or reorder members only
	/// together with those values.
	/// </summary>
	public enum AdvertResult
	{
		/// <summary>
		/// The ad system is preparing to show an ad. Get the result again in a while.
		/// </summary>
		PreparingToPlay,

		/// <summary>
		/// The ad system is playing an ad.
		/// </summary>
		Playing,

		/// <summary>
		/// An ad was cancelled by user.
		/// </summary>
		Cancelled,

		/// <summary>
		/// An ad finished playing successfully.
		/// </summary>
		CompletedSuccessfully,

		/// <summary>
		/// The ad system failed to play an ad due to a technical error.
		/// </summary>
		Error_FailedToPlay,

		/// <summary>
		/// The ad system doesn't have any available ads.
		/// </summary>
		Error_VideosDepleted,

		/// <summary>
		/// The ad system didn't succeed in fetching fresh ads for an undetermined reason.
		/// </summary>
		Error_NotConnectedToNet,

		/// <summary>
		/// The ad system was not initialized at the start of the application.
		/// </summary>
		Error_ManagerNotInitialized,

		/// <summary>
		/// There are no (new) ads available to be played. Something went wrong at resetting the result.
		/// </summary>
		None
	}
}
