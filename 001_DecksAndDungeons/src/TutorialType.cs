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
		/// The done-flag the premium PC build's save reads under this name.
		/// </summary>
		FirstUpUnlock,

		Count,

		/// <summary>
		/// The first battle's done-flag, which the tutorial room layouts, the room sizes, the
		/// results screen's lesson reward and the level screen's auto-play button read under these
		/// names.
		/// </summary>
		ClickNextAgainAndBattle = BeatenFirstRoom,
		Standard = BeatenFirstRoom,
		WalkCharacter = BeatenFirstRoom,
		StaminaTutorial = BeatenFirstRoom,
		AutoPlay = BeatenFirstRoom,

		/// <summary>
		/// The weapons lesson's done-flag, which the room sizes read under these names.
		/// </summary>
		BackupHeroes = IntroducingWeapons_New,
		LeaveTileTutorial = IntroducingWeapons_New,

		/// <summary>
		/// The catching lesson's done-flag, which the card draw reads under this name: nets come
		/// into the deck with it.
		/// </summary>
		EquipCardsNew = CatchAPet_New
	}
}
