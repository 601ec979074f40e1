/*
 * Button sets for store screens, each ending in Count: 3, 3, 6 and 3 in declaration order.
 */
namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
        internal enum CardViewButtons{AdvertPack,NormalPack,PremiumPack, Count }
        internal enum GoldButtons { SmallGold, MediumGold, LargeGold, Count }
        internal enum QuantoniumPageButtons{ Size1,Size2,Size3,Size4,Size5,Size6,Count}
        internal enum GoldExchangeType{ Small,Medium,Huge,Count}
}
