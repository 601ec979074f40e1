namespace GalvoVio
{

/// <summary>
/// Names the page of characters a FontBase covers. Each font set sets its own in its constructor.
/// </summary>
public enum CharSet
{
	Latin,
	Roundabout_English,
	Russian,
	CJK01,
	Chinese_Japanese,
	JPN,
	Kanji,
	ANSI,
	CharsDB,
	UTF_32,
	Korean,
	Unicode,
	Character_Set_Korean,
	Korean_CJK_Page4
}
}
