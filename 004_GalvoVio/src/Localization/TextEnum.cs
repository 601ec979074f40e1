namespace GalvoVio.Localization
{

/// <summary>
/// Texts the collection screens, the floor intro and the buy button name rather than numbers.
/// </summary>
public enum TextEnum
{
	COLLECTIONCARDS,
	COLLECTIONMONSTERS,
	COLLECTIONTITLE,
	DECKSUNLOCKSINFO,
	BossRoundState,
	BUYMENUQUANTONIUMPART
}
}
