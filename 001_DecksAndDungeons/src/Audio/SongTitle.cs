/*
 * Song identifiers with implicit values in declaration order, where two random-choice entries sit
 * among the concrete tracks.
 */
namespace DecksAndDungeons.Audio
{
    public enum SongTitle
    {
		G03,
		G02,
		G07,

		RandomOverWorldMusic, //3

		G01,
		G04,
		G05,
		G06,

		G10,

		B201,
		B202,

		RandomBattleMusic, //11

		Win,
		Chest,
		TheVictoryGuitars,
		Loser,
		FailedGarden,
		Night,
		Shop,
		Capture,
		CaptureTheme,

		PCDrone01,
		PCDrone02,
		PCDrone03,
		PCDrone04,
		PCDrone05,
		PCDrone06,
		DroneTown01,
		DroneTown03,
		DroneTown04,
		NightPiano,
		DroneTownEnd,
		BossMusic,
		PC_RuneIntoAmbience,
		PC_QuietIntroNext,
		PC_Lost,

		/// <summary>
		/// None follows 36 entries, so its value is 36.
		/// </summary>
		None
    }
}
