/*
 * Lists wall styles as integers numbered from zero in the order written, finished by a Count
 * member that equals how many styles precede it.
 */
namespace DecksAndDungeons.DungeonGen.Styles
{
    enum WallStyle
    {
        /// <summary>
        /// GreyWall is 0, which is also the value of a default-initialized field of this type.
        /// </summary>
        GreyWall,
        HedgeWall,
        DarkGreyWall,
        WoodenStoneWall,
        CobwebGreyWall,
        WoodenLogWall,
        ThroneRoomWhiteBrickWall,
        ThroneRoomGoldAndWhiteWall,
        GreenFrameWall,
        WoodGardenWall,
        GreyRockWall,
        PurpleWalls,
        GreyBrickWall,
        YellowGrass,
        UpperHallWall,
        SandWall,
        BrightSandWall,
        DarkSandWall,
        SandEdgeWall,
        SandyPillarWall,
        CageWall,
        DarkSandEdgeWall,
        YellowTempleSand,
        RedTempleWall,
        LavaBrickWall,
        LavaRockWall,
        SnowBrickWall,
        SnowIcicleWall,
        IcyWall,
        SnowRailing,
        IcePillars,
        WaterStoneWall,
        MossyWaterStoneWall,
        LilyRockWall,
        SnowRockWall,
        RuinSewerWall,
        CaveGrassWall,
        GrassTempleLowWall,
        GrassTempleGrassWall,
        GrassTempleHighWall,
        GrassTempleFullGrassWall,
        BrownTempleWall,
        ShiningGrassWall,
        WoodLogWall,
        DarkGrassEdge,
        MossTempleWall,
        YellowTempleWall,
        BrownPillarWall,
        RedBrickWall,
        PurpleBrickWall,
        BlueBrickWall,
        YellowGrassyWall,
        BrownLanturnWall,
        LilacBrickWall,
        StatueWall,
        DarkDirtWall,
        EyeballWall,
        FleshWall,
        DarkThroneRoomWall,
        /// <summary>
        /// GoldenVaultGearWall is the last real style, valued 59.
        /// </summary>
        GoldenVaultGearWall,
        /// <summary>
        /// Count is 60; adding a style before it raises Count and, unless appended at the end,
        /// renumbers every style after the insertion point.
        /// </summary>
        Count
    }
}
