namespace GalvoVio.Localization
{

/// <summary>
/// Languages the games name. Saves store the number, so new members go at the end.
/// </summary>
public enum Language
{
	English,
	French,
	Spanish,
	German,
	Italian,
	Portuguese,
	Russian,
	Chinese,
	Korean,
	Japanese,
	Chinese_Simplified,
	Chinese_Traditional,
	Vietnamese,
	Armenian,
	Hindi,
	Turkish,
	Urdu,
	Dutch,
	Danish,
	Swedish
}
}
