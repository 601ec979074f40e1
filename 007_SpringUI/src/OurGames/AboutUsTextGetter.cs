namespace Spring.UI.OurGames
{
	/// <summary>
	/// The text of each about page; '~' breaks the line.
	/// </summary>
	class AboutUsTextGetter
	{
		internal static string GetText( AboutPageType aboutpagetype )
		{
			switch( aboutpagetype )
			{
				case AboutPageType.Us:
					return "We are a small independent studio making games for phones, tablets and computers.~~Thank you for playing!";
			}
			return "";
		}
	}
}
