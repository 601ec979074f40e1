/*
 * Card pack kinds: the Soft ones take 0 to 3, and the Hard ones take 4 to 6.
 */
namespace DecksAndDungeons.CardShop.CardInformation.CardRibbon
{
	enum ThisCardPackType
	{
		Soft_Daily,
		Soft_01,
		Soft_02,
		Soft03,

		Hard_OnePack,
		HardFivePacks,
		HardTenPacks
	}
}
