/*
 * Builds and serves the floor, wall, door and window combinations each dungeon can be generated
 * with. CreateDungeonStyles makes one StylesForTower per tower and fills it through Add with
 * StyleSets built from DunGenStyles lookups. It then stores the lists in the static towerstyles
 * array by DungeonName, and several DungeonName slots point at the same list object. The three
 * getters each build the table on first use. They then either fetch a set by index or pick one at
 * random for the current run, and for the first tower GetMaxTowersTowerOne limits that pick by
 * player reputation.
 */
using System;
using DecksAndDungeons.DungeonGen.Styles.ByTower;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.DungeonGen.Styles
{
    /// <summary>
    /// The style sets of each tower, indexed by DungeonName. The first tower has sixteen and the
    /// other four towers eleven each, the counts the map generator plans floors for; the towers and
    /// intros without looks of their own share another tower's list.
    /// </summary>
    class TowerStyles
    {
        /// <summary>
        /// Indexed by the integer value of DungeonName. Entries are shared StylesForTower objects,
        /// so slots that hold the same list also see any change made to it. Null until
        /// CreateDungeonStyles first runs.
        /// </summary>
        internal static StylesForTower[] towerstyles;

        /// <summary>
        /// Each call builds new lists and a new array and replaces the old ones, so repeated calls
        /// do not stack styles.
        /// </summary>
        internal static void CreateDungeonStyles()
        {
            // Runs before any DunGenStyles.GetFloorSet or GetWallSet lookup in this method or in
            // Add.
            DunGenStyles.CheckSetUp();
            // Any DungeonName slot not assigned at the end of this method stays null.
            towerstyles = new StylesForTower[(int)DungeonName.Count];

            // The order of these sixteen Add calls matters. GetMaxTowersTowerOne opens only the
            // first 4 + Reputation / 2 of them, so the first four are open from the start and the
            // sixteenth opens at reputation level 24. Each set's position in this order is also
            // the Index that GetSpecificTowerStyle expects.
            StylesForTower impossible = new StylesForTower();
            // Doors are passed as an explicit array and window types come last as params, so a
            // style can list one or several window types. Each type is stored as an enum value;
            // nothing here builds WindowCollections.windowcollections.
            Add(impossible, FloorStyle.BrownTileAndGrass, WallStyle.GreyWall, StringID.TowerStyleName_1, new[] { DoorCollectionType.StoneBlahBlahBlah }, WindowCollectionType.StoneDeco, WindowCollectionType.DayTimeWindows, WindowCollectionType.Torches);
            // Add appends these two door types in the order given, Hedge first.
            // WindowCollectionType.Empty is listed like any other window type.
            Add(impossible, FloorStyle.BlueTileAndGrass, WallStyle.HedgeWall, StringID.TowerStyleName_2, new[] { DoorCollectionType.Hedge, DoorCollectionType.StoneBlahBlahBlah }, WindowCollectionType.DayTimeWindows, WindowCollectionType.Empty);
            Add(impossible, FloorStyle.MudAndBrownTile, WallStyle.DarkGreyWall, StringID.TowerStyleName_3, new[] { DoorCollectionType.DarkStone }, WindowCollectionType.BoneShelf, WindowCollectionType.Torches);
            Add(impossible, FloorStyle.DarkGrass, WallStyle.CobwebGreyWall, StringID.TowerStyleName_4, new[] { DoorCollectionType.DarkStone, DoorCollectionType.Basement }, WindowCollectionType.Basement, WindowCollectionType.StoneDeco);
            Add(impossible, FloorStyle.RockyTileAndGrate, WallStyle.GreyRockWall, StringID.TowerStyleName_12, new[] { DoorCollectionType.GreyRock, DoorCollectionType.RockyHall }, WindowCollectionType.Torches);
            Add(impossible, FloorStyle.BrownTileAndWoodenFloorboards, WallStyle.WoodenLogWall, StringID.TowerStyleName_5, new[] { DoorCollectionType.WoodenStone }, WindowCollectionType.DayTimeWindows, WindowCollectionType.BoneShelf);
            Add(impossible, FloorStyle.BrownTiles, WallStyle.WoodenStoneWall, StringID.TowerStyleName_6, new[] { DoorCollectionType.WoodenStone, DoorCollectionType.RockyHall }, WindowCollectionType.Torches, WindowCollectionType.StoneDeco);
            Add(impossible, FloorStyle.WhiteTiles, WallStyle.UpperHallWall, StringID.TowerStyleName_7, new[] { DoorCollectionType.MainHall }, WindowCollectionType.StoneMainHall);
            Add(impossible, FloorStyle.GreyFloorWoodTile, WallStyle.GreyBrickWall, StringID.TowerStyleName_8, new[] { DoorCollectionType.RockyHall }, WindowCollectionType.StoneDeco, WindowCollectionType.Torches);
            Add(impossible, FloorStyle.GreenAndGreySquareTile, WallStyle.GreenFrameWall, StringID.TowerStyleName_9, new[] { DoorCollectionType.GreenFrame }, WindowCollectionType.DayTimeWindows);
            Add(impossible, FloorStyle.BlueTileAndFlowerGrass, WallStyle.WoodGardenWall, StringID.TowerStyleName_16, new[] { DoorCollectionType.WoodGarden }, WindowCollectionType.WoodGarden);
            Add(impossible, FloorStyle.MarbleTileAndPatternTile, WallStyle.ThroneRoomGoldAndWhiteWall, StringID.TowerStyleName_10, new[] { DoorCollectionType.MainHall }, WindowCollectionType.ThroneRoomGold);
            Add(impossible, FloorStyle.BrownTileAndBlueTile, WallStyle.ThroneRoomWhiteBrickWall, StringID.TowerStyleName_11, new[] { DoorCollectionType.MainHall }, WindowCollectionType.ThroneRoomBrick);
            Add(impossible, FloorStyle.BrownTileAndDarkGrass, WallStyle.HedgeWall, StringID.TowerStyleName_13, new[] { DoorCollectionType.Hedge }, WindowCollectionType.StoneDeco);
            Add(impossible, FloorStyle.PurpleRockPatternTiles, WallStyle.PurpleWalls, StringID.TowerStyleName_14, new[] { DoorCollectionType.PurpleDoor }, WindowCollectionType.PurpleGargoyle);
            Add(impossible, FloorStyle.YellowGrassRedRocks, WallStyle.YellowGrass, StringID.TowerStyleName_15, new[] { DoorCollectionType.GreyRock }, WindowCollectionType.YellowGrassAndRedRocks);

            // GetCurrentTowerStyle applies no reputation limit to the other four towers, so all
            // eleven sets of each are open from the start.
            StylesForTower garden = new StylesForTower();
            Add(garden, FloorStyle.GrassTempleTile, WallStyle.GrassTempleLowWall, StringID.TowerStyleName_17, new[] { DoorCollectionType.GrassCourtyard }, WindowCollectionType.TempleWindow);
            Add(garden, FloorStyle.TempleTileLessGrass, WallStyle.GrassTempleGrassWall, StringID.TowerStyleName_18, new[] { DoorCollectionType.GrassCourtyard }, WindowCollectionType.TempleWindow);
            Add(garden, FloorStyle.GrassTempleTile, WallStyle.GrassTempleHighWall, StringID.TowerStyleName_19, new[] { DoorCollectionType.GrassCourtyard }, WindowCollectionType.TempleWindow);
            Add(garden, FloorStyle.TempleTileLessGrass, WallStyle.GrassTempleFullGrassWall, StringID.TowerStyleName_20, new[] { DoorCollectionType.WoodGates }, WindowCollectionType.TreeTrunks);
            Add(garden, FloorStyle.BrownTempleFloor, WallStyle.BrownTempleWall, StringID.TowerStyleName_21, new[] { DoorCollectionType.GrassCourtyard }, WindowCollectionType.BrownTemple);
            Add(garden, FloorStyle.DarkGrassShining, WallStyle.ShiningGrassWall, StringID.TowerStyleName_22, new[] { DoorCollectionType.ShiningWoods }, WindowCollectionType.TreeTrunks);
            Add(garden, FloorStyle.BrownTempleFloor, WallStyle.WoodLogWall, StringID.TowerStyleName_23, new[] { DoorCollectionType.WoodGates }, WindowCollectionType.TreeTrunks);
            Add(garden, FloorStyle.MossTempleFloor, WallStyle.MossTempleWall, StringID.TowerStyleName_24, new[] { DoorCollectionType.MossTemple }, WindowCollectionType.MossTemple);
            Add(garden, FloorStyle.DarkGrassShining, WallStyle.DarkGrassEdge, StringID.TowerStyleName_25, new[] { DoorCollectionType.ShiningWoods }, WindowCollectionType.Empty);
            Add(garden, FloorStyle.DarkGrassForest, WallStyle.DarkGrassEdge, StringID.TowerStyleName_26, new[] { DoorCollectionType.WoodGates }, WindowCollectionType.TreeTrunks);
            Add(garden, FloorStyle.YellowTempleFloor, WallStyle.YellowTempleWall, StringID.TowerStyleName_27, new[] { DoorCollectionType.YellowTemple }, WindowCollectionType.YellowTemple);

            StylesForTower frozen = new StylesForTower();
            Add(frozen, FloorStyle.SnowAndIce, WallStyle.SnowBrickWall, StringID.TowerStyleName_27_A, new[] { DoorCollectionType.SnowBrick }, WindowCollectionType.IcyPalace);
            Add(frozen, FloorStyle.SnowAndIce, WallStyle.SnowIcicleWall, StringID.TowerStyleName_28, new[] { DoorCollectionType.SnowBrick }, WindowCollectionType.IcyPalace);
            Add(frozen, FloorStyle.WhiteIceTiles, WallStyle.IcyWall, StringID.TowerStyleName_29, new[] { DoorCollectionType.IcyPalace }, WindowCollectionType.IcyPalace);
            Add(frozen, FloorStyle.SnowflakeTiles, WallStyle.SnowRailing, StringID.TowerStyleName_30, new[] { DoorCollectionType.SnowRailing }, WindowCollectionType.SnowRailing);
            Add(frozen, FloorStyle.WhiteIceTiles, WallStyle.IcePillars, StringID.TowerStyleName_31, new[] { DoorCollectionType.IcyPalace }, WindowCollectionType.IcyPalace);
            Add(frozen, FloorStyle.WaterStoneTiles, WallStyle.WaterStoneWall, StringID.TowerStyleName_32, new[] { DoorCollectionType.SnowRailing }, WindowCollectionType.WaterStone);
            Add(frozen, FloorStyle.MossyWaterStoneTiles, WallStyle.MossyWaterStoneWall, StringID.TowerStyleName_33, new[] { DoorCollectionType.SnowRailing }, WindowCollectionType.WaterStone);
            Add(frozen, FloorStyle.LilyRockTiles, WallStyle.LilyRockWall, StringID.TowerStyleName_34, new[] { DoorCollectionType.CaveBlue }, WindowCollectionType.WaterStone);
            Add(frozen, FloorStyle.SnowRockPatternTiles, WallStyle.SnowRockWall, StringID.TowerStyleName_35, new[] { DoorCollectionType.SnowBrick }, WindowCollectionType.Empty);
            Add(frozen, FloorStyle.RuinGrassRockTiles, WallStyle.RuinSewerWall, StringID.TowerStyleName_36, new[] { DoorCollectionType.RuinSewer }, WindowCollectionType.RuinPipeWall);
            Add(frozen, FloorStyle.CaveGrassRockTiles, WallStyle.CaveGrassWall, StringID.TowerStyleName_37, new[] { DoorCollectionType.CaveBlue }, WindowCollectionType.CaveGlowWall);

            StylesForTower arid = new StylesForTower();
            Add(arid, FloorStyle.SandAndBrick, WallStyle.SandWall, StringID.TowerStyleName_38, new[] { DoorCollectionType.SandCourtyard }, WindowCollectionType.SandCourtyard);
            Add(arid, FloorStyle.SandAndExtraSand, WallStyle.BrightSandWall, StringID.TowerStyleName_39, new[] { DoorCollectionType.SandCourtyard }, WindowCollectionType.SandSphinx);
            Add(arid, FloorStyle.BrownAndPattern, WallStyle.DarkSandWall, StringID.TowerStyleName_40, new[] { DoorCollectionType.SandCourtyard }, WindowCollectionType.DarkSand);
            Add(arid, FloorStyle.SandAndExtraSand, WallStyle.SandEdgeWall, StringID.TowerStyleName_41, new[] { DoorCollectionType.SandCourtyard }, WindowCollectionType.SandEdge);
            Add(arid, FloorStyle.DarkBrownAndPattern, WallStyle.SandyPillarWall, StringID.TowerStyleName_42, new[] { DoorCollectionType.SandCourtyard }, WindowCollectionType.SandSphinx);
            Add(arid, FloorStyle.MeshLavaFloor, WallStyle.CageWall, StringID.TowerStyleName_43, new[] { DoorCollectionType.MeshLava }, WindowCollectionType.DarkSand);
            Add(arid, FloorStyle.DarkBrownAndPattern, WallStyle.DarkSandEdgeWall, StringID.TowerStyleName_44, new[] { DoorCollectionType.SandCourtyard }, WindowCollectionType.DarkSandEdgeTorches);
            Add(arid, FloorStyle.YellowSandBricks, WallStyle.YellowTempleSand, StringID.TowerStyleName_45, new[] { DoorCollectionType.YellowTempleSand }, WindowCollectionType.YellowTempleTorches);
            Add(arid, FloorStyle.RedTempleTile, WallStyle.RedTempleWall, StringID.TowerStyleName_46, new[] { DoorCollectionType.RedTemple }, WindowCollectionType.RedTempleTorches);
            Add(arid, FloorStyle.LavaPavement, WallStyle.LavaBrickWall, StringID.TowerStyleName_47, new[] { DoorCollectionType.MeshLava }, WindowCollectionType.RedTempleTorches);
            Add(arid, FloorStyle.LavaRock, WallStyle.LavaRockWall, StringID.TowerStyleName_48, new[] { DoorCollectionType.LavaRock }, WindowCollectionType.Empty);

            StylesForTower foresight = new StylesForTower();
            Add(foresight, FloorStyle.BrownPatternTile, WallStyle.BrownPillarWall, StringID.TowerStyleName_49, new[] { DoorCollectionType.BrownPillarRoom }, WindowCollectionType.SnakeStatue);
            Add(foresight, FloorStyle.RedTilesAndMeshTiles, WallStyle.RedBrickWall, StringID.TowerStyleName_50, new[] { DoorCollectionType.RedBrickRoom }, WindowCollectionType.RabbitStatue);
            Add(foresight, FloorStyle.PurpleTileAndDirt, WallStyle.PurpleBrickWall, StringID.TowerStyleName_51, new[] { DoorCollectionType.PurpleBrickRoom }, WindowCollectionType.WallRoots);
            Add(foresight, FloorStyle.BlueDarkLightTiles, WallStyle.BlueBrickWall, StringID.TowerStyleName_52, new[] { DoorCollectionType.BlueBrickRoom }, WindowCollectionType.HorseStatue);
            Add(foresight, FloorStyle.YellowGrassyTiles, WallStyle.YellowGrassyWall, StringID.TowerStyleName_53, new[] { DoorCollectionType.YellowGrassyRoom }, WindowCollectionType.WallRoots);
            Add(foresight, FloorStyle.BrownLanturnTile, WallStyle.BrownLanturnWall, StringID.TowerStyleName_54, new[] { DoorCollectionType.BrownPillarRoom }, WindowCollectionType.Lanturns);
            Add(foresight, FloorStyle.LilacDarkLightTiles, WallStyle.LilacBrickWall, StringID.TowerStyleName_55, new[] { DoorCollectionType.LilacBrickRoom }, WindowCollectionType.LilacTorch);
            Add(foresight, FloorStyle.StatueDarkLightTiles, WallStyle.StatueWall, StringID.TowerStyleName_56, new[] { DoorCollectionType.StatueRoom }, WindowCollectionType.HorseStatue);
            Add(foresight, FloorStyle.DarkDirtGrateTiles, WallStyle.DarkDirtWall, StringID.TowerStyleName_57, new[] { DoorCollectionType.DarkDirtRoom }, WindowCollectionType.WallRoots);
            Add(foresight, FloorStyle.EyeGrassTiles, WallStyle.EyeballWall, StringID.TowerStyleName_58, new[] { DoorCollectionType.EyeballRoom }, WindowCollectionType.Eyeballs);
            Add(foresight, FloorStyle.FleshTiles, WallStyle.FleshWall, StringID.TowerStyleName_59, new[] { DoorCollectionType.EyeballRoom }, WindowCollectionType.Eyeballs);

            // The daily vault is a single golden room with no doors or windows.
            StylesForTower vault = new StylesForTower();
            // The vault set is appended directly rather than through Add, so nothing is added to
            // its door or window lists, and StringID.Count is passed as its name id. With one
            // entry, random.Next(0, 1) in GetCurrentTowerStyle always returns 0. A DailyDungeon
            // run outside the rogue-map path therefore always gets this set.
            vault.stylesets.Add(new StyleSet(DunGenStyles.GetFloorSet(FloorStyle.GoldenVaultMeshFloor), DunGenStyles.GetWallSet(WallStyle.GoldenVaultGearWall), StringID.Count));

            // Slots are filled by reference. The first tower, PVP_TowerOfCourage and the three
            // intro slots hold the same impossible object, and TowerOfTheGorsd holds foresight.
            // Each of these sees the same sets at the same indexes as the tower it shares with.
            towerstyles[(int)DungeonName._01_TheImpossibleTower] = impossible;
            towerstyles[(int)DungeonName._02_TheUnderGarden] = garden;
            towerstyles[(int)DungeonName._03_TheFrozenCollapse] = frozen;
            towerstyles[(int)DungeonName._04_AridTower] = arid;
            towerstyles[(int)DungeonName._05_TheTowerOfForesight] = foresight;
            // The reputation limit in GetCurrentTowerStyle checks only for _01_TheImpossibleTower.
            // A run in PVP_TowerOfCourage or an intro can therefore pick any of the sixteen shared
            // sets.
            towerstyles[(int)DungeonName.PVP_TowerOfCourage] = impossible;
            towerstyles[(int)DungeonName.TowerOfTheGorsd] = foresight;
            towerstyles[(int)DungeonName.DailyDungeon] = vault;
            towerstyles[(int)DungeonName.TowerIntoSkyIntro] = impossible;
            towerstyles[(int)DungeonName.IntroToOldMan] = impossible;
            towerstyles[(int)DungeonName.IntroToOldMan_ExitGame] = impossible;
        }

        /// <summary>
        /// Looks up the floor and wall sets first, then appends doors and windows in argument
        /// order. The new set goes at the end of the tower's list, which fixes its index.
        /// </summary>
        static void Add(StylesForTower tower, FloorStyle floor, WallStyle wall, StringID name, DoorCollectionType[] doors, params WindowCollectionType[] windows)
        {
            StyleSet styleset = new StyleSet(DunGenStyles.GetFloorSet(floor), DunGenStyles.GetWallSet(wall), name);
            styleset.doorcollections.AddRange(doors);
            styleset.windowcollections.AddRange(windows);
            tower.stylesets.Add(styleset);
        }

        /// <summary>
        /// Index is a position in the tower's Add order and is not checked here. It must lie from 0
        /// to the list's count minus one, or the List indexer throws ArgumentOutOfRangeException.
        /// The tower must be one assigned in CreateDungeonStyles.
        /// </summary>
        internal static StyleSet GetSpecificTowerStyle(DungeonName tower, int Index)
        {
            if (towerstyles == null)
            {
                CreateDungeonStyles();
            }
            return towerstyles[(int)tower].stylesets[Index];
        }

        /// <summary>
        /// How many of the first tower's styles are open: four at the start and one more for every
        /// two reputation levels.
        /// </summary>
        internal static int GetMaxTowersTowerOne(int Reputation)
        {
            if (towerstyles == null)
            {
                CreateDungeonStyles();
            }
            // Integer division rounds down, so levels 0 and 1 both give 4 and level 5 gives 4 + 2
            // = 6. From level 24 on, Math.Min holds the result at 16, the size of the first
            // tower's list.
            return Math.Min(4 + Reputation / 2, towerstyles[(int)DungeonName._01_TheImpossibleTower].stylesets.Count);
        }

        /// <summary>
        /// The premium rogue run takes the style of the map room being entered. Otherwise a style of
        /// the selected tower is picked at random, in the first tower only among those its
        /// reputation has opened.
        /// </summary>
        internal static StyleSet GetCurrentTowerStyle(Random random, Player player)
        {
            if (towerstyles == null)
            {
                CreateDungeonStyles();
            }
            // All five conditions must hold for the map room's style to be used. This path returns
            // before random is drawn from, so the Random is not advanced.
            if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion && !PlayerLiveStats.IsDoingTracker && PlayerLiveStats.GameMode == GameType.Normal && MapSeedData.CurrentLayout != null)
            {
                return MapSeedData.GetTowerStyle(true);
            }
            // Starts from the full size of the selected tower's list; only _01_TheImpossibleTower
            // itself is narrowed below.
            int available = towerstyles[(int)GameFlags.SelectedDungeon].stylesets.Count;
            if (GameFlags.SelectedDungeon == DungeonName._01_TheImpossibleTower)
            {
                // Takes the player's reputation level for the first tower and turns it into a
                // count; for example, level 4 gives 6.
                available = GetMaxTowersTowerOne(player.stats.GetReputationLevel(true, DungeonName._01_TheImpossibleTower));
            }
            // Random.Next excludes its upper bound, so the index runs from 0 to available minus
            // one. With available at 6, one of the first tower's first six sets is picked, each
            // with equal chance.
            return towerstyles[(int)GameFlags.SelectedDungeon].stylesets[random.Next(0, available)];
        }
    }
}
