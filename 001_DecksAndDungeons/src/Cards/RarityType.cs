/*
 * Five rarity tiers ranked 0 to 4; Count is 5.
 */
namespace DecksAndDungeons.Cards
{
    enum RarityType
    {
		Common,
		Uncommon,
		Rare,
		Epic,
		Legendary,
		Count
    }
}
