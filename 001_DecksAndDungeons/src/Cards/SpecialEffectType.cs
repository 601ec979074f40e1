/*
 * Special effect kinds numbered 0 to 7, with no Count member.
 */
namespace DecksAndDungeons.Cards
{
	enum SpecialEffectType
	{
		Fire,
		PoisonPool,
		SpawnMonster,
		SpikePit,
		Bomb,
		Trap,
		TimedSpikes,
		ElementalFire
	}
}
