/*
 * Maps each DungeonName to its localized display name and to its floor count. Both lookups are
 * static switches over the enum and share no state. Any value without a case gets a sentinel
 * result instead of throwing.
 */
using GalvoVio.Localization;

namespace DecksAndDungeons.DungeonTiles
{
    class DungeonData
    {
        /// <summary>
        /// Each listed dungeon returns the localized text for the StringID its case names. The enum
        /// is cast to int because that is what GetText takes, so the StringID chosen per case is
        /// the only link between a dungeon and its name.
        /// </summary>
        internal static string GetDungeonName(DungeonName dungeonname) 
        {
            switch (dungeonname)
            {
                case DungeonName._01_TheImpossibleTower:
                    return Localization.GetText((int)StringID.TowerName01);
                case DungeonName._02_TheUnderGarden:
                    return Localization.GetText((int)StringID.TowerName02);
                case DungeonName._03_TheFrozenCollapse:
                    return Localization.GetText((int)StringID.TowerName04);
                case DungeonName._04_AridTower:
                    return Localization.GetText((int)StringID.TowerName03);
                
                case DungeonName._05_TheTowerOfForesight:
                    return Localization.GetText((int)StringID.TowerName05);
  
                case DungeonName.PVP_TowerOfCourage:
                    return Localization.GetText((int)StringID.TowerName08);
                case DungeonName.TowerOfTheGorsd:
                    return Localization.GetText((int)StringID.TowerName06);
                case DungeonName.DailyDungeon:
                    return Localization.GetText((int)StringID.TowerName09);
            }
            // A DungeonName with no case gets the literal "NA", not localized text.
            return "NA";
        }
        /// <summary>
        /// Fixed counts: 25 floors for the first four dungeons, 49 for _05_TheTowerOfForesight and
        /// PVP_TowerOfCourage, 99 for TowerOfTheGorsd, and 1 for DailyDungeon.
        /// </summary>
        internal static int GetFloorsOnThisDungeon(DungeonName dungeonname) 
        {
            switch (dungeonname)
            {
                case DungeonName._03_TheFrozenCollapse:
                    return 25;
                case DungeonName._04_AridTower:
                    return 25;
                case DungeonName._01_TheImpossibleTower:
                    return 25;
                case DungeonName._02_TheUnderGarden:
                    return 25;


                case DungeonName._05_TheTowerOfForesight:
                    return 49;
                case DungeonName.PVP_TowerOfCourage:
                    return 49;
                case DungeonName.TowerOfTheGorsd:
                    return 99;
                case DungeonName.DailyDungeon:
                    return 1;
            }
              
            // -1 marks a dungeon with no entry. A caller using the result as a count or loop bound
            // must check for it first.
            return -1;
        }
    }
}
