/*
 * Attack animation styles; Count equals 3, the number of styles before it.
 */
namespace DecksAndDungeons.Cards
{
    enum AttackAnimationType
    {
        SlideToStrike,
		SelfEffect,
		ThrowProjectile,
        Count
    }
}
