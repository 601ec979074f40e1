namespace DecksAndDungeons
{
	/// <summary>
	/// Count is last, so it equals the number of tutorial steps and can size per-step arrays. Add
	/// new steps above it.
	/// </summary>
	enum TutorialType
	{
		None,
		ShowIntro,
		BeatenFirstRoom,
		IntroducingWeapons_New,
		GoingToSecondBattle,
		EquipFreshMonster,
		DoFirstCardDraw,

		/// <summary>
		/// Members take implicit values from their position, so inserting a line here renumbers
		/// every later step.
		/// </summary>
		HasTaightPills,
		Shuffle,
		ShownFirstUnlockedMonster,
		ShownSecondUnlockedMonster,
		HasGivenPills,

		HasGoneToBasement,
		HasGoneToHouse,

		IntroducedBreed,
		IntroducedFuse,

		StartedCutScene,

		PetMonsterTutorial,

		PlayedFirstFreeLevel,
		PlayedSecondFreeLevel,
		PlayedThirdFreeLevel,
		RevealedTracker,

		CatchAPet_New,

		PC_TutorialComplete,
		PC_IntroTowerEruption,
		PC_HasShownStorm,

		HasLeftHouseForFirstTime,

		ExitedFirstLevelIGC,

		/// <summary>
		/// Done-flags the tower intro, overworld and results screens set and read under these names.
		/// </summary>
		IntroToOldMan,
		APremiumBeginnung,
		FinishedPremiumIntro,
		TIreward_2,
		LostAllStamina,
		PropTutorial,
		PillTutorial2,

		/// <summary>
		/// Done-flags the dungeon rooms, the card draw, the level and results screens and the save
		/// read under these names.
		/// </summary>
		LeaveTileTutorial,
		EquipCardsNew,
		WalkCharacter,
		StaminaTutorial,
		AutoPlay,
		FirstUpUnlock,

		Count,

		/// <summary>
		/// The first battle's done-flag, which the tutorial room layouts and the room sizes read
		/// under these names.
		/// </summary>
		ClickNextAgainAndBattle = BeatenFirstRoom,
		Standard = BeatenFirstRoom,

		/// <summary>
		/// The weapons lesson's done-flag, which the room sizes read under this name.
		/// </summary>
		BackupHeroes = IntroducingWeapons_New
	}
}
