/*
 * Store page kinds; Count is 5, which leaves SpecialOffer through WeeklyMonster at 6 to 9.
 */
using DecksAndDungeons.Utils;
using DecksAndDungeons.PlayerDir;
using SpringAdvert;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.Tutorials;
namespace DecksAndDungeons.IAPStore
{
        internal enum IAPPageType { Cards,NoAdverts,BattlePass,CurrencyQuantonium,CurrencyGOld,Count,SpecialOffer,LevelPack,TimeLimitedOffer,WeeklyMonster}
}
