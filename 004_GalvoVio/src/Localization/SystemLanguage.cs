using System.Globalization;

namespace GalvoVio.Localization
{

/// <summary>
/// The device's language, and the names under which each language's text is stored.
/// </summary>
public class SystemLanguage
{
	/// <summary>
	/// The language of the current UI culture; English when the games do not name it.
	/// </summary>
	public static Language GetSystemLanguage()
	{
		CultureInfo culture = CultureInfo.CurrentUICulture;
		switch (culture.TwoLetterISOLanguageName)
		{
			case "fr": return Language.French;
			case "es": return Language.Spanish;
			case "de": return Language.German;
			case "it": return Language.Italian;
			case "pt": return Language.Portuguese;
			case "ru": return Language.Russian;
			case "zh": return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") ? Language.Chinese_Traditional : Language.Chinese;
			case "ko": return Language.Korean;
			case "ja": return Language.Japanese;
			case "vi": return Language.Vietnamese;
			case "hy": return Language.Armenian;
			case "hi": return Language.Hindi;
			case "tr": return Language.Turkish;
			case "ur": return Language.Urdu;
			case "nl": return Language.Dutch;
			case "da": return Language.Danish;
			case "sv": return Language.Swedish;
			default: return Language.English;
		}
	}

	/// <summary>
	/// The name of the language's text file, such as "English".
	/// </summary>
	public static string LanguageToString(Language language)
	{
		return language.ToString();
	}
}
}
