namespace GalvoVio.Localization
{

/// <summary>
/// Texts the collection screens name rather than numbers.
/// </summary>
public enum TextEnum
{
	COLLECTIONCARDS,
	COLLECTIONMONSTERS,
	COLLECTIONTITLE,
	DECKSUNLOCKSINFO
}
}
