namespace Spring.UI.OurGames
{
	/// <summary>
	/// Which about page to show.
	/// </summary>
	enum AboutPageType
	{
		Us
	}
}
