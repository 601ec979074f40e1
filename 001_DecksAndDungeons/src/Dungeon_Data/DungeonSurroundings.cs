/*
 * Picks one random background tile for the area around a dungeon, weighted by the current dungeon
 * style. It works on the static Dungenerator.thisdungeonstyle. After DunGenStyles.CheckSetUp, a
 * null style is replaced with the _01_TheImpossibleTower style at index 0, and that assignment
 * stays in place for later callers. In the premium PC build, the style's SetName selects a
 * per-style table in which a roll from Game1.Rnd.Next(0, 100) is checked against rising
 * thresholds, so each band's width is its weight. Other builds, and any SetName without a case,
 * fall back to an even four-way pick from the first dungeon's tile set.
 */
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.DungeonGen.Styles;

namespace DecksAndDungeons.Dungeon_Data
{
    class DungeonSurroundings
    {
        /// <summary>
        /// Called once per edge tile, so every call makes a fresh roll and neighbouring tiles vary
        /// independently.
        /// </summary>
        internal static TileType GetEdgeTile() 
        {
            DunGenStyles.CheckSetUp();
            // This fallback writes to the shared generator field rather than a local, so later
            // generator code also sees this default style.
            if (Dungenerator.thisdungeonstyle == null)
            {
                Dungenerator.thisdungeonstyle = TowerStyles.GetSpecificTowerStyle(DungeonName._01_TheImpossibleTower, 0);
            }
            // Runs before the switch below reads SetName.
            Dungenerator.thisdungeonstyle.GetSetName();
            int randnum = 0;

            // Only this build uses the weighted per-style tables. Every other build skips straight
            // to the uniform fallback at the end.
            if (DebugFlags.IsPremiumPCVersion) 
            {
            // Every case returns on all of its paths, so no case falls through. A SetName that
            // matches no case leaves the switch and reaches the fallback.
            switch (Dungenerator.thisdungeonstyle.SetName)
            {
                    // Four equal bands of 25 values: 0–24 Empty, 25–49 TileFloor, 50–74 DarkRocks,
                    // 75–99 BrightRocks. These are the same four tiles as the non-premium
                    // fallback, with the same even odds.
                    case StringID.TowerStyleName_1:
                    randnum = Game1.Rnd.Next(0, 100);
                    if (randnum < 25)
                    {
                        return TileType.DungeonOneBGEmpty;
                    }
                    else if (randnum < 50)
                    {
                        return TileType.DungeonOneBGTileFloor;
                    }
                    else if (randnum < 75)
                    {
                        return TileType.DungeonOneBGDarkRocks;
                    }
                    else
                    {
                        return TileType.DungeonOneBGBrightRocks;
                    }
                 case StringID.TowerStyleName_2:
                         // Bands: 0–49 Empty (50 values), 50–64 TileFloor (15), 65–89 LushGrass
                         // (25), 90–99 BrightGrass (10). For example, a roll of 70 fails the 50
                         // and 65 checks and returns LushGrass.
                         randnum = Game1.Rnd.Next(0, 100);
                         if (randnum < 50)
                            {
                                return TileType.DungeonTwoBGEmpty;
                            }
                            else if (randnum < 65)
                            {
                                return TileType.DungeonTwoBGTileFloor;
                            }
                            else if (randnum < 90)
                            {
                                return TileType.DungeonTwoBGLushGrass;
                            }
                            else
                            {
                                return TileType.DungeonTwoBGBrightGrass;
                            }
                case StringID.TowerStyleName_3:
                        // 0–59 Empty (60), 60–84 RockyFloor (25), 85–97 BigRocks (13). Only 98 and
                        // 99 give Skulls, so they are 2 in 100.
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 60)
                        {
                            return TileType.DungeonThreeBGEmpty;
                        }
                        else if (randnum < 85)
                        {
                            return TileType.DungeonThreeBGRockyFloor;
                        }
                        else if (randnum < 98)
                        {
                            return TileType.DungeonThreeBGBigRocks;
                        }
                        else
                        {
                            return TileType.DungeonThreeBGSkulls;
                        }
                case StringID.TowerStyleName_4:
                        // Six bands: 0–39 Empty (40), 40–59 LushGrass (20), 60–79 LightBushes
                        // (20), 80–94 DarkBushes (15), 95–97 Rocks (3), 98–99 TreeStump (2).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 40)
                        {
                            return TileType.DungeonFourBGEmpty;
                        }
                        else if (randnum < 60)
                        {
                            return TileType.DungeonFourBGLushGrass;
                        }
                        else if (randnum < 80)
                        {
                            return TileType.DungeonFourBGLightBushes;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonFourBGDarkBushes;
                        }
                        else if (randnum < 98)
                        {
                            return TileType.DungeonFourBGRocks;
                        }
                        else
                        {
                            return TileType.DungeonFourBGTreeStump;
                        }
                    // This style name draws from the DungeonFive tiles: 0–59 Empty (60), 60–74
                    // TileFloor (15), 75–94 Rocks (20), 95–97 Spikes (3), 98–99 Skulls (2).
                    case StringID.TowerStyleName_12:
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 60)
                        {
                            return TileType.DungeonFiveBGEmpty;
                        }
                        else if (randnum < 75)
                        {
                            return TileType.DungeonFiveBGTileFloor;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonFiveBGRocks;
                        }
                        else if (randnum < 98)
                        {
                            return TileType.DungeonFiveBGSpikes;
                        }
                        else
                        {
                            return TileType.DungeonFiveBGSkulls;
                        }
                    // This style name draws from the DungeonSix tiles: 0–59 Empty (60), 60–79
                    // WoodFloor (20), 80–94 BrickFloor (15), 95–99 Box (5).
                    case StringID.TowerStyleName_5:
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 60)
                        {
                            return TileType.DungeonSixBGEmpty;
                        }
                        else if (randnum < 80)
                        {
                            return TileType.DungeonSixBGWoodFloor;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonSixBGBrickFloor;
                        }
                        else
                        {
                            return TileType.DungeonSixBGBox;
                        }
                    case StringID.TowerStyleName_6:
                        // 0–49 Empty (50), 50–64 TileFloor (15), 65–89 BrickFloor (25), 90–94
                        // Papers (5), 95–99 Table (5).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.DungeonSevenBGEmpty;
                        }
                        // A plain if works the same as else-if here, because the branch above has
                        // already returned.
                        if (randnum < 65)
                        {
                            return TileType.DungeonSevenBGTileFloor;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.DungeonSevenBGBrickFloor;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonSevenBGPapers;
                        }
                        else
                        {
                            return TileType.DungeonSevenBGTable;
                        }
                    case StringID.TowerStyleName_7:
                        // 0–54 Empty (55), 55–69 TileFloor (15), 70–87 RockyFloor (18), 88–94
                        // Pillar (7), 95–99 Torch (5).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 55)
                        {
                            return TileType.DungeonEightBGEmpty;
                        }
                        if (randnum < 70)
                        {
                            return TileType.DungeonEightBGTileFloor;
                        }
                        else if (randnum < 88)
                        {
                            return TileType.DungeonEightBGRockyFloor;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonEightBGPillar;
                        }
                        else
                        {
                            return TileType.DungeonEightBGTorch;
                        }
                    case StringID.TowerStyleName_8:
                        // 0–49 Empty (50), 50–79 DarkRocks (30), 80–89 Rock (10), 90–94 Drain (5),
                        // 95–99 Barrel (5).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.DungeonNineBGEmpty;
                        }
                        else if (randnum < 80)
                        {
                            return TileType.DungeonNineBGDarkRocks;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.DungeonNineBGRock;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonNineBGDrain;
                        }
                        else
                        {
                            return TileType.DungeonNineBGBarrel;
                        }
                    case StringID.TowerStyleName_9:
                        // 0–39 Empty (40), 40–59 TileFloor (20), 60–79 DarkRocks (20), 80–89 Rock
                        // (10), 90–99 Logs (10).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 40)
                        {
                            return TileType.DungeonTenBGEmpty;
                        }
                        else if (randnum < 60)
                        {
                            return TileType.DungeonTenBGTileFloor;
                        }
                        else if (randnum < 80)
                        {
                            return TileType.DungeonTenBGDarkRocks;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.DungeonTenBGRock;
                        }
                        else
                        {
                            return TileType.DungeonTenBGLogs;
                        }
                    // This style name draws from the DungeonEleven tiles: 0–39 Empty (40), 40–79
                    // GrassFloor (40), 80–89 LightGrass (10), 90–94 Pebbles (5), 95–99 Rocks (5).
                    case StringID.TowerStyleName_16:
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 40)
                        {
                            return TileType.DungeonElevenBGEmpty;
                        }
                        else if (randnum < 80)
                        {
                            return TileType.DungeonElevenBGGrassFloor;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.DungeonElevenBGLightGrass;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonElevenBGPebbles;
                        }
                        else
                        {
                            return TileType.DungeonElevenBGRocks;
                        }
                    case StringID.TowerStyleName_10:
                        // This table has no Empty tile, so every edge tile here is drawn floor:
                        // 0–69 TileFloor (70), 70–84 TileFloorShine (15), 85–94 GoldTile (10),
                        // 95–99 GoldDiamond (5).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 70)
                        {
                            return TileType.DungeonTwelveBGTileFloor;
                        }
                        else if (randnum < 85)
                        {
                            return TileType.DungeonTwelveBGTileFloorShine;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonTwelveBGGoldTile;
                        }
                        else
                        {
                            return TileType.DungeonTwelveBGGoldDiamond;
                        }
                    case StringID.TowerStyleName_11:
                        // Only three bands: 0–64 Empty (65), 65–96 TileFloor (32), and 97–99 Torch
                        // (3).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 65)
                        {
                            return TileType.DungeonThirteenBGEmpty;
                        }
                        else if (randnum < 97)
                        {
                            return TileType.DungeonThirteenBGTileFloor;
                        }
                        else
                        {
                            return TileType.DungeonThirteenBGTorch;
                        }
                    case StringID.TowerStyleName_13:
                        // 0–49 Empty (50), 50–84 DarkGrass (35), 85–89 BrightBush (5), 90–94 Rocks
                        // (5), 95–99 Statue (5).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.DungeonForteenBGEmpty;
                        }
                        else if (randnum < 85)
                        {
                            return TileType.DungeonForteenBGDarkGrass;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.DungeonForteenBGBrightBush;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonForteenBGRocks;
                        }
                        else
                        {
                            return TileType.DungeonForteenBGStatue;
                        }
                    case StringID.TowerStyleName_14:
                        // 0–49 Empty (50), 50–69 TileFloor (20), 70–89 WoodFloor (20), 90–99
                        // RockFloor (10).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.DungeonFifteenBGEmpty;
                        }
                        else if (randnum < 70)
                        {
                            return TileType.DungeonFifteenBGTileFloor;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.DungeonFifteenBGWoodFloor;
                        }
                        else
                        {
                            return TileType.DungeonFifteenBGRockFloor;
                        }
                    case StringID.TowerStyleName_15:
                        // 0–59 Empty (60), 60–89 TileFloor (30), 90–94 Rocks (5), 95–99
                        // GlowTileFloor (5).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 60)
                        {
                            return TileType.DungeonSixteenBGEmpty;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.DungeonSixteenBGTileFloor;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.DungeonSixteenBGRocks;
                        }
                        else
                        {
                            return TileType.DungeonSixteenBGGlowTileFloor;
                        }
                    case StringID.TowerStyleName_17:
                        // 0–49 Empty (50), 50–64 LushGrass (15), 65–89 BrightGrass (25), 90–94
                        // StonePath (5), 95–99 Torch (5).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonOneBGEmpty;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonOneBGLushGrass;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonOneBGBrightGrass;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.Tower2_DungeonOneStonePath;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonOneTorch;
                        }
                    case StringID.TowerStyleName_18:
                        // Mixes Tower2 DungeonOne and DungeonTwo tiles: 0–49 Empty (50), 50–64
                        // LushGrass (15), 65–89 Mud (25), 90–94 BrightGrass (5), 95–99 Rocks (5).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonOneBGEmpty;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonOneBGLushGrass;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonTwoBGMud;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.Tower2_DungeonOneBGBrightGrass;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonTwoBGRocks;
                        }
                    case StringID.TowerStyleName_19:
                        // 0–49 Empty (50), 50–64 LushGrass (15), 65–89 BrightGrass (25), 90–94
                        // SmallRocks (5), 95–99 BrokenStatue (5).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonThreeBGEmpty;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonThreeBGLushGrass;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonThreeBGBrightGrass;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.Tower2_DungeonThreeBGSmallRocks;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonThreeBGBrokenStatue;
                        }
                    case StringID.TowerStyleName_20:
                        // Seven bands mixing DungeonThree and DungeonFour tiles: 0–49 Empty, 50–64
                        // LushGrass, 65–74 BrightFlowerGrass, 75–84 BrightGrass, 85–89
                        // LushFlowerGrass, 90–94 LogWall, 95–99 BrokenStatue. For example, a roll
                        // of 80 passes the 85 check and returns the DungeonThree BrightGrass.
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonThreeBGEmpty;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonThreeBGLushGrass;
                        }
                        else if (randnum < 75)
                        {
                            return TileType.Tower2_DungeonFourBGBrightFlowerGrass;
                        }
                        else if (randnum < 85)
                        {
                            return TileType.Tower2_DungeonThreeBGBrightGrass;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonFourBGLushFlowerGrass;
                        }
                        else if (randnum < 95)
                        {
                            return TileType.Tower2_DungeonFourBGLogWall;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonThreeBGBrokenStatue;
                        }
                    case StringID.TowerStyleName_21:
                        // Here Empty is not the first band: 0–49 FloorTiles (50), 50–64
                        // ShiningMossTile (15), 65–89 Empty (25), 90–99 Pillar (10).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonFiveBGFloorTiles;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonFiveBGShiningMossTile;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonFiveBGEmpty;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonFiveBGPillar;
                        }
                    case StringID.TowerStyleName_22:
                        // Takes Empty and grass from the DungeonOne set and decorations from
                        // DungeonSix: 0–49 Empty, 50–64 LushGrass, 65–84 BrightGrass (20), 85–89
                        // BigFlower (5), 90–99 Vine (10).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonOneBGEmpty;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonOneBGLushGrass;
                        }
                        else if (randnum < 85)
                        {
                            return TileType.Tower2_DungeonOneBGBrightGrass;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonSixBGBigFlower;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonSixBGVine;
                        }
                    case StringID.TowerStyleName_23:
                        // 0–49 FloorTiles (50), 50–64 DarkTiles (15), 65–84 Empty (20), 85–89
                        // Stones (5), 90–99 Hole (10).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonSevenBGFloorTiles;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonSevenDarkTiles;
                        }
                        else if (randnum < 85)
                        {
                            return TileType.Tower2_DungeonSevenBGEmpty;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonSevenBGStones;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonSevenBGHole;
                        }
                    case StringID.TowerStyleName_24:
                        // Same band widths as the table above, applied to the DungeonEight tiles:
                        // FloorTiles 50, DarkTiles 15, Empty 20, Stones 5, Hole 10.
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonEightBGFloorTiles;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonEightBGDarkTiles;
                        }
                        else if (randnum < 85)
                        {
                            return TileType.Tower2_DungeonEightBGEmpty;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonEightBGStones;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonEightBGHole;
                        }
                    case StringID.TowerStyleName_25:
                        // 0–49 Empty (50), 50–64 LushGrass (15), 65–84 ShiningGrass (20), 85–89
                        // BrightGrass (5), 90–99 Stump (10).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonNineBGEmpty;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonNineBGLushGrass;
                        }
                        else if (randnum < 85)
                        {
                            return TileType.Tower2_DungeonNineBGShiningGrass;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonNineBGBrightGrass;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonNineBGStump;
                        }
                    case StringID.TowerStyleName_26:
                        // 0–49 Empty (50), 50–64 LushGrass (15), 65–84 BrightGrass (20), 85–89
                        // Rocks (5), 90–99 Mushrooms (10).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 50)
                        {
                            return TileType.Tower2_DungeonTenBGEmpty;
                        }
                        else if (randnum < 65)
                        {
                            return TileType.Tower2_DungeonTenBGLushGrass;
                        }
                        else if (randnum < 85)
                        {
                            return TileType.Tower2_DungeonTenBGBrightGrass;
                        }
                        else if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonTenBGRocks;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonTenBGMushrooms;
                        }
                    case StringID.TowerStyleName_27:
                        // Two bands only: 0–89 Empty (90), and 90–99 ShiningFlower (10).
                        randnum = Game1.Rnd.Next(0, 100);
                        if (randnum < 90)
                        {
                            return TileType.Tower2_DungeonElevenBGEmpty;
                        }
                        else
                        {
                            return TileType.Tower2_DungeonElevenBGShiningFlower;
                        }
                    }

            }
               // Reached in non-premium builds and for any SetName without a case. The roll is 0
               // to 3, so each of the four tiles gets one value.
               randnum = Game1.Rnd.Next(0, 4);
               switch (randnum)
               {
                   case 0:
                       return TileType.DungeonOneBGEmpty;
                   case 1:
                       return TileType.DungeonOneBGTileFloor;
                   case 2:
                       return TileType.DungeonOneBGDarkRocks;
               }

            // Reached only when the roll is 3, which gives BrightRocks the fourth equal share.
            return  TileType.DungeonOneBGBrightRocks;
        }
    }
}
