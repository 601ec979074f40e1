/*
 * Weapon selection modes numbered 0 to 2; Count equals 3.
 */
namespace DecksAndDungeons.Cards
{
    enum WeaponSelectionType
    {
        Direct,
        AOE,
        DirectAOE,
		Count
    }
}
