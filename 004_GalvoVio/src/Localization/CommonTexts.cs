namespace GalvoVio.Localization
{

/// <summary>
/// Texts the capture event names rather than numbers.
/// </summary>
public enum CommonTexts
{
	BASELUCKPERCENTAGE,
	Continue,
	FUCKINGSELF,
	MonsterAlertness,
	MonsterAlertnessEnemyNotStaggered,
	MonsterAlertnessEnemyStaggered,
	POWER,
	RESULT,
	ROLLDICE,
	SUBDUE,
	SUBDUEBEATS,
	UNITYBEATS
}
}
