namespace GalvoVio.Localization
{

/// <summary>
/// Text settings that follow the player's language.
/// </summary>
public class TextSettings
{
	/// <summary>
	/// Localization.GetText answers in this language from now on.
	/// </summary>
	public static void SwitchLanguage(Language language)
	{
		Localization.SetLanguage(language);
	}
}
}
