/*
 * Names dungeons as integers from zero, so _01_TheImpossibleTower is 0 and Count, after eleven
 * members, is 11.
 */
namespace DecksAndDungeons.DungeonTiles
{
    enum DungeonName
    {
        _01_TheImpossibleTower,
        _02_TheUnderGarden,
        _03_TheFrozenCollapse,
        _04_AridTower,
        _05_TheTowerOfForesight,
        PVP_TowerOfCourage,
        TowerOfTheGorsd,
        DailyDungeon,
        TowerIntoSkyIntro,
        IntroToOldMan,
        IntroToOldMan_ExitGame,
        Count,
    }
}
