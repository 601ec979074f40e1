namespace DecksAndDungeons.Utils
{
    /// <summary>
    /// The achievements the platforms know, numbered in the order AchievementSetUp gives them
    /// their ids. TotalAchievements is last and is their number.
    /// </summary>
    internal enum AchievementName
    {
        ClearTower1,
        ClearTower2,
        ClearTower3,
        ClearTower4,
        ClearTower5,
        ClearTower1PlusBonus,
        ClearTower2PlusBonus,
        ClearTower3PlusBonus,
        ClearTower4PlusBonus,
        ClearTower5PlusBonus,
        Reach5StarReputation,
        CatchFirstMonster,
        CatchXXXMonsters,
        BredFirstBred,
        BredXteenBreds,
        FusedFirstCard,
        FusedXXXCards,
        WonFirstDuel,
        WonXXXDuels,
        TotalAchievements
    }
}
