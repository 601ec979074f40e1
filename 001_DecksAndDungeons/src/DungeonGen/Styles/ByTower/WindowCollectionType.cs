/*
 * Enumerates window collection kinds as integers assigned from zero in declaration order, ending
 * in Count.
 */
namespace DecksAndDungeons.DungeonGen.Styles.ByTower
{
    enum WindowCollectionType
    {
        StoneDeco,
        DayTimeWindows,
        Torches,
        /// <summary>
        /// Empty is 3, so zero or a default-initialized field gives StoneDeco, not Empty.
        /// </summary>
        Empty,
        StoneMainHall,
        Basement,
        ThroneRoomGold,
        ThroneRoomBrick,
        WoodGarden,
        PurpleGargoyle,
        BoneShelf,
        YellowGrassAndRedRocks,
        SandCourtyard,
        SandSphinx,
        DarkSand,
        SandEdge,
        DarkSandEdgeTorches,
        YellowTempleTorches,
        RedTempleTorches,
        IcyPalace,
        SnowRailing,
        WaterStone,
        RuinPipeWall,
        CaveGlowWall,
        TempleWindow,
        BrownTemple,
        TreeTrunks,
        MossTemple,
        YellowTemple,
        SnakeStatue,
        RabbitStatue,
        WallRoots,
        Lanturns,
        HorseStatue,
        LilacTorch,
        Eyeballs,
        DarkThroneRoom,
        /// <summary>
        /// Count is 37, one past DarkThroneRoom at 36, which matches the member total.
        /// </summary>
        Count
    }
}
