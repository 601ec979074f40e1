/*
 * Enumerates floor styles as integers assigned from zero in declaration order, closed by a Count
 * member equal to the number of styles before it.
 */
namespace DecksAndDungeons.DungeonGen.Styles
{
    enum FloorStyle
    {
        /// <summary>
        /// BrownTileAndGrass is 0, so a default-initialized field of this type selects it.
        /// </summary>
        BrownTileAndGrass,
        BrownTileAndBlueTile,
        BlueTileAndGrass,
        MudAndBrownTile,
        BrownTiles,
        WhiteTiles,
        RockyTile,
        BrownTileAndWoodenFloorboards,
        DarkGrass,
        MarbleTileAndPatternTile,
        GreenAndGreySquareTile,
        BrownTileAndDarkGrass,
        GreyFloorWoodTile,
        PurpleRockPatternTiles,
        BlueTileAndFlowerGrass,
        YellowGrassRedRocks,
        RockyTileAndGrate,
        SandAndBrick,
        BrownAndPattern,
        DarkBrownAndPattern,
        SandAndExtraSand,
        MeshLavaFloor,
        YellowSandBricks,
        RedTempleTile,
        LavaRock,
        LavaPavement,
        SnowAndIce,
        WhiteIceTiles,
        SnowflakeTiles,
        WaterStoneTiles,
        MossyWaterStoneTiles,
        LilyRockTiles,
        SnowRockPatternTiles,
        RuinGrassRockTiles,
        CaveGrassRockTiles,
        GrassTempleTile,
        TempleTileLessGrass,
        BrownTempleFloor,
        DarkGrassShining,
        DarkGrassForest,
        MossTempleFloor,
        YellowTempleFloor,
        BrownPatternTile,
        RedTilesAndMeshTiles,
        PurpleTileAndDirt,
        BlueDarkLightTiles,
        YellowGrassyTiles,
        BrownLanturnTile,
        LilacDarkLightTiles,
        StatueDarkLightTiles,
        DarkDirtGrateTiles,
        EyeGrassTiles,
        FleshTiles,
        DarkThroneRoomFloor,
        /// <summary>
        /// GoldenVaultMeshFloor is the last real style, valued 54.
        /// </summary>
        GoldenVaultMeshFloor,
        /// <summary>
        /// Count is 55; inserting or reordering members above shifts it and every later style's
        /// integer value.
        /// </summary>
        Count
    }
}
