/*
 * Sound effect identifiers take implicit values in declaration order, so adding or moving a member
 * renumbers every member after it.
 */
namespace DecksAndDungeons.Audio
{
	enum SoundEffectType
	{
		Menu_Splash,
		Crate,
		Pot,
		Food,
		EnergyUp,
		Bomb,
		FireStarter,
		MovePlayer,
		MoveEnemy,
		Walk,
		WooshFast,
		Sword01,
		SwordHit,
		WooshHeavy,
		SwordStrike,
		EnemyHitPlayerSquishy,
		SwordDrawSmall,
		GrabSpear,
		ThrowTorch,
		SlimeMove,
		SpearHit,
		DrinkPotion,
		AxeHit,
		ArrowHit,
		BowFire,
		GrabMetalWeapon,
		DaggerHit,
		HammerHit,
		menuWooshLite,
		MenuWooshHeavy,
		Turn,
		Chest,
		DoorSqueak,
		DoorClose,
		GunShot,
		Bomb2,
		BombLand,
		PopClick,
		ClickSingle,
		ClickOne,
		ClickTwo,
		CardShuffle,
		RollDice,
		NetHit,
		CaptureComplete,
		LevelCompleteSting,
		Coin,
		Build,
		/// <summary>
		/// This is a separate member from DoorSqueak, and each spelling has its own value: 48 here
		/// and 32 for DoorSqueak.
		/// </summary>
		DoorSqueek,
		PC_WindGust,
		LiftStart,
		Bell,
		Shield,
		BirdLoop,
		WindChimes,
		Thunder,
		CardTurn01,
		CardTurn02,
		ThunderSwell,
		LinkGateStart,
		LinkGateThunder,
		LinkGateLaser,
		Teleport_Return,
		TeleportStart,
		Teleport_Go,
		Footstep,
		BackwardsThunder,
		StoneStop,
		ThunderTower,
		ChimeOne,
		RainLoop,
		ThundBright,
		PC_RuneInto,
		PC_RuneIntoB,
		FireMonolith,
		LockedDoor,

		/// <summary>
		/// None follows the 76 effects, so its value is 76.
		/// </summary>
		None
	}
}
