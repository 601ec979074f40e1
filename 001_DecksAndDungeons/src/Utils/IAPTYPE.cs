/*
 * Purchase kinds; Count is 12, so LevelPack and CustomPayload, declared after it, are 13 and 14.
 */
namespace DecksAndDungeons.Utils
{
        internal enum IAPTYPE { Premium1 ,
        Premium2 ,
        Premium3 ,
        Premium4 ,
        Premium5 ,
        Premium6 ,
        FTBP01,
        BattlePass01 ,
        NoAds ,
        TimeLimitedOffer_Ex ,
        TimeLimitedOffer_Ch ,
        MonsterKeys ,
        Count ,
        LevelPack,
        CustomPayload
        }
}
