/*
 * Card classes; Net, Trap and XP sit past Count, which is 15, at 16 to 18.
 */
namespace DecksAndDungeons.Cards
{
    enum CardClass
    {
		Sword,
		LongSword,
		Hammer,
		Dagger,
		Axe,
		Torch,
		Shield,

		Bomb,
		CurePoison,
		HealthUp,

		Bow,
		Spear,
		AbsorbShield,

		Gun,
		Energy,
		Count,

		Net,
		Trap,
		XP,
    }
}
