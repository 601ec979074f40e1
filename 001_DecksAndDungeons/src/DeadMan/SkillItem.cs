/*
 * Skill items numbered 0 to 17; Count equals 18, and reordering renumbers every later item.
 */
namespace DecksAndDungeons.DeadMan
{
	enum SkillItem
	{
		ExplodeOnDeath,
		ImmunityToSelfSetExplosions,
		AntiSpikeBoots,
		PetDeathNuke,
		Radar,
		PowerGlove,
		Shuffler,
		Revive,
		Energy150,
		GasMask,
		FireArrow,
		ThermalVest,
		ExplodingArrow,
		ImmunityToFire,
		EndlessFire,
		ExtraBombRange,
		EnergyOnEnemyDeath,
		HealthOnEnemyDeath,
		Count
	}
}
