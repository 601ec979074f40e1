namespace DecksAndDungeons.Cards
{
    /// <summary>
    /// Blunt must stay first and Fire second, because code relies on them being 0 and 1.
    /// </summary>
    enum DamageType
    {
		Blunt, //Game logic relies on 0 being assigned to this value
		Fire, //Game logic relies on 1 being assigned to this value
		Heal,
		Cure,
		Poison,
		Capture,
		Block,
		AbsorbShield,
		Bomb,
		Trap,
		XP,
		Count
    }
}
