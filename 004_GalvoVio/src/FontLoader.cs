using System.Collections.Generic;
using GalvoVio.Localization;

namespace GalvoVio
{

/// <summary>
/// Adds the font pages a language needs to a font when that language is chosen. The game lists
/// the pages of each language in LanguageFontSets.
/// </summary>
public class FontLoader
{
	public static Dictionary<Language, List<FontBase>> LanguageFontSets = new Dictionary<Language, List<FontBase>>();

	/// <summary>
	/// In the background, font.IsLoadingLanguageFont stays true until the pages are in.
	/// </summary>
	public static void LoadLanguage(Language language, SpringFont font, bool InBackground)
	{
		List<FontBase> fontsets;
		if (LanguageFontSets.TryGetValue(language, out fontsets))
		{
			font.AddFontSets(fontsets, InBackground);
		}
	}

	/// <summary>
	/// The first listed page whose range holds the character, or null.
	/// </summary>
	internal static FontBase FindFontSet(char character)
	{
		foreach (List<FontBase> fontsets in LanguageFontSets.Values)
		{
			FontBase fontset = fontsets.Find(f => f.Covers(character));
			if (fontset != null)
			{
				return fontset;
			}
		}
		return null;
	}
}
}
