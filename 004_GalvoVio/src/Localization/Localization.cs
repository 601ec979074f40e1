using System;
using System.IO;
using Microsoft.Xna.Framework;

namespace GalvoVio.Localization
{

/// <summary>
/// Game text by number in the current language. Each language's text is read, on first use, from
/// Content/[folder]/[language name].txt, one line per number from 0. A language past the number
/// set up, with no file, or with no line for a number, shows English for that number.
/// </summary>
public class Localization
{
	static int NumberOfStrings;
	static Func<Language, string> LanguageToString;
	static string Folder;
	static string[][] Texts;
	static Language CurrentLanguage = Language.English;

	public static void SetupLocalization(int _NumberOfStrings, int NumberOfLanguages, Func<Language, string> _LanguageToString, string _Folder)
	{
		NumberOfStrings = _NumberOfStrings;
		LanguageToString = _LanguageToString;
		Folder = _Folder;
		Texts = new string[NumberOfLanguages][];
	}

	internal static void SetLanguage(Language language)
	{
		CurrentLanguage = language;
	}

	public static string GetText(int ID)
	{
		string text = GetText(CurrentLanguage, ID);
		if (string.IsNullOrEmpty(text))
		{
			text = GetText(Language.English, ID);
		}
		return text ?? "";
	}

	/// <summary>
	/// These texts have no number in the data files, so their name is shown.
	/// </summary>
	public static string GetText(CommonTexts text)
	{
		return text.ToString();
	}

	/// <summary>
	/// These texts have no number in the data files, so their name is shown.
	/// </summary>
	public static string GetText(TextEnum text)
	{
		return text.ToString();
	}

	/// <summary>
	/// Texts asked for by key have no number in the data files, so their key is shown.
	/// </summary>
	public static string GetText(string key)
	{
		return key;
	}

	static string GetText(Language language, int ID)
	{
		if ((int)language >= Texts.Length || ID < 0 || ID >= NumberOfStrings)
		{
			return null;
		}
		if (Texts[(int)language] == null)
		{
			Texts[(int)language] = Load(language);
		}
		return Texts[(int)language][ID];
	}

	static string[] Load(Language language)
	{
		string[] texts = new string[NumberOfStrings];
		try
		{
			using (StreamReader reader = new StreamReader(TitleContainer.OpenStream(Path.Combine("Content", Folder, LanguageToString(language) + ".txt"))))
			{
				string line;
				for (int i = 0; i < NumberOfStrings && (line = reader.ReadLine()) != null; i++)
				{
					texts[i] = line;
				}
			}
		}
		catch (IOException)
		{
			// Only English ships; other languages show English.
		}
		return texts;
	}
}
}
