/*
 * Builds static lookup tables that map a generated dungeon layout's generic floor and wall tile
 * types to themed tile types, and applies them to a tile grid. CheckSetUp builds the floor and
 * wall tables, then the door and window collections. GetFloorSet and GetWallSet each build only
 * their own table on first use, then index it by casting the style enum to int. ApplyStyle takes
 * the grid by ref and has two paths. When forest is forced, it swaps in a larger grid with the
 * layout inset and grass and trees around it, then returns early; otherwise it rewrites each cell
 * in place from the given StyleSet's floor and wall sets. State shared across calls is the two
 * static arrays, the two mutable forest padding sizes, and GameFlags.ForcedForest, which every
 * ApplyStyle call writes.
 */
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.DungeonGen.Styles.ByTower;

namespace DecksAndDungeons.DungeonGen.Styles
{
    /// <summary>
    /// Every member is static, so the class holds no instance data. Once built, its tables persist
    /// across calls, because nothing in this class clears them.
    /// </summary>
    class DunGenStyles
    {
        /// <summary>
        /// Indexed by (int)FloorStyle. It stays null until CreateFloors runs, and both CheckSetUp
        /// and GetFloorSet use that null test to decide whether to build it.
        /// </summary>
        internal static FloorStyleSet[] floors;
        /// <summary>
        /// Indexed by (int)WallStyle. Any slot whose index, cast to WallStyle, matches no case in
        /// CreateWalls stays null.
        /// </summary>
        internal static WallStyleSet[] walls;

        /// <summary>
        /// Columns of padding added on each side of the layout on the forest path. The grid gains
        /// twice this many columns, so 10 gives 20 extra. This is a mutable static, so changing it
        /// affects every later forest call.
        /// </summary>
        internal static int ForestExtraX = 10;
        /// <summary>
        /// Rows of padding on the forest path. The grid gains twice this plus one, so 4 gives 9
        /// extra rows: the layout starts at row 4, and 5 rows follow it.
        /// </summary>
        internal static int ForestExtraY = 4;

        /// <summary>
        /// Only floors is tested, so walls, door collections and window collections are built in
        /// the same pass as the floor table, and skipped whenever floors is already non-null.
        /// </summary>
        internal static void CheckSetUp()
        {
            if (floors == null) 
            {
                // Build order is floors, walls, door collections, then window collections.
                CreateFloors();
                CreateWalls();
                DoorCollections.CreateDoors();
                WindowCollections.CreateWindowCollections();
            }
        }


        /// <summary>
        /// Rewrites the tile grid's tile types for display. With ForceForest, the caller's array
        /// reference is replaced by a new, larger array, so any coordinates the caller held for the
        /// old grid shift by ForestExtraX and ForestExtraY. Otherwise cells are edited in place and
        /// the array keeps its size. The style sets in thisdunegonstyle are read only on the
        /// non-forest path.
        /// </summary>
        internal static void ApplyStyle(ref TileDescription[,] tiles, int ReputationForThisTower, DecksAndDungeons.DungeonGen.Styles.ByTower.DoorCollectionType doorcollectiontype, DecksAndDungeons.DungeonGen.Styles.ByTower.StyleSet thisdunegonstyle, bool ForceForest)
        {
            // Written before the branch, so the flag reflects the most recent call on both paths.
            GameFlags.ForcedForest = ForceForest;

            if (ForceForest)
            {
                // copy keeps the caller's original grid so its tiles can be moved into the padded
                // array, which is then handed back through the ref parameter.
                TileDescription[,] copy = tiles;
                TileType floortile = DecksAndDungeons.DungeonTiles.TileType.DungeonOne_FloorDarkGrassTile;
                TileType extratree = DecksAndDungeons.DungeonTiles.TileType.EdgeTree;

                // Example: a 30 by 20 layout becomes 50 by 29, from 30 + 10 * 2 columns and 20 +
                // (4 * 2 + 1) rows.
                tiles = new TileDescription[copy.GetLength(0) + ForestExtraX * 2, copy.GetLength(1) + (ForestExtraY*2+1)];


                // First pass places the original grid's tile objects into the padded array. The
                // same objects are reused, so the edits below also change tiles that the original
                // array still references.
                for (int x = 0; x < tiles.GetLength(0); ++x)
                {
                    for (int y = 0; y < tiles.GetLength(1); ++y)
                    {
                        // The strict comparisons copy only source columns 1 to width-1 and rows 1
                        // to height-1. With the example sizes, source (1,1) lands at (11,5) and
                        // source (29,19) at (39,23). Source column 0, source row 0 and all padding
                        // stay null here, and the next loop fills them.
                        if (x > ForestExtraX && x < copy.GetLength(0)+ForestExtraX && y > ForestExtraY && y < copy.GetLength(1)+ForestExtraY)
                        {
                            tiles[x, y] = copy[x-ForestExtraX, y-ForestExtraY];
                        }
                    }
                }


                // Second pass over the whole padded grid. It runs column by column with y changing
                // fastest, which matters because the stair step below edits cells that this pass
                // has already visited.
                for (int x = 0; x < tiles.GetLength(0); x++)
                {
                    for (int y = 0; y < tiles.GetLength(1); y++)
                    {
                        // Padding cells and the slots of the skipped source row and column arrive
                        // null here; each becomes a new tile built with the constructor argument
                        // false.
                        if (tiles[x, y] == null)
                        {
                            tiles[x, y] = new TileDescription(false);
                        }

                        // Each cell's rotation and layer-two tile are reset before restyling, so
                        // no orientation or overlay from the layout carries into the forest. A
                        // tree placed below overrides the layer-two value.
                        tiles[x, y].Rotation = 0;
                        tiles[x, y].LayerTwoRotation = 0;
                        tiles[x, y].tiletypeLayer2 = TileType.Count;

                        // All non-floor cells, including every padding cell, become edge grass.
                        // Floor cells become dark grass.
                        if (tiles[x, y].IsFloor == false)
                        {
                            // Only cells with both coordinates even can hold a tree or start a
                            // strip, giving at most one per 2 by 2 block.
                            if (x % 2 == 0 && y % 2 == 0)
                            {
                                // If the cell two rows lower in y is floor, the gap between them
                                // becomes blocked floor instead of getting a tree. Example:
                                // non-floor (12,8) with floor at (12,6) marks (12,6) blocked,
                                // makes (12,7) and (11,7) blocked dark-grass floor, and leaves
                                // (12,8) without a tree. The y > 2 test keeps y - 2 inside the
                                // grid.
                                if (y > 2 && tiles[x, y - 2].IsFloor)
                                {
                                    // The floor cell was already visited in this pass, so only its
                                    // blocked flag changes here; its dark grass type stays.
                                    tiles[x, y - 2].IsBlockedByStairsOrSimilar = true;

                                    // tiles[x, y - 1] has an odd y and tiles[x - 1, y - 1] an odd
                                    // x, so neither could have received a tree. Both were visited
                                    // earlier in this pass, so the later loop steps never
                                    // overwrite their new floor type and flags.
                                    tiles[x, y - 1].IsFloor = true;
                                    tiles[x, y - 1].tiletype = floortile;
                                    tiles[x, y - 1].IsBlockedByStairsOrSimilar = true;

                                    tiles[x - 1, y - 1].IsFloor = true;
                                    tiles[x - 1, y - 1].tiletype = TileType.DungeonOne_FloorDarkGrassTile;
                                    tiles[x - 1, y - 1].IsBlockedByStairsOrSimilar = true;
                                }
                                else
                                {
                                    // The tree goes on layer two, so the cell still receives the
                                    // edge grass base tile assigned just after.
                                    tiles[x, y].tiletypeLayer2 = extratree;
                                }
                            }

                            // Set for every non-floor cell, whether it got a tree, started a
                            // strip, or neither.
                            tiles[x, y].tiletype = TileType.EdgeGrass;
                        }
                        else
                        {
                            // Every floor cell visited here takes the same dark grass tile,
                            // whatever floor type the layout gave it.
                            tiles[x, y].tiletype = floortile;
                        }
                    }
                }

                // The forest path ends here, so the floor and wall sets from the style argument
                // are never applied to a forest grid.
                return;
            }

            // From here the grid keeps its size, and each cell is rewritten in place from these
            // two sets.
            WallStyleSet wallset = thisdunegonstyle.wallstyle;
            FloorStyleSet floorset = thisdunegonstyle.floorstyle;

            for (int x = 0; x < tiles.GetLength(0); ++x)
            {
                for (int y = 0; y < tiles.GetLength(1); ++y)
                {
                    // tiles[x, y] is read without a null test, so this path requires every cell of
                    // the grid to be populated.
                    if (tiles[x, y].IsFloor)
                    {
                        // Layout Floor cells take the style's FloorMain and Grass cells its
                        // FloorSub. Any other floor type keeps its current tile type.
                        switch (tiles[x, y].tiletype)
                        {
                            case TileType.Floor:
                                tiles[x, y].tiletype = floorset.FloorMain;
                                break;
                            case TileType.Grass:
                                tiles[x, y].tiletype = floorset.FloorSub;
                                break;
                            default:
                                // take no action for anything else.
                                break;
                        }
                    }
                    else
                    {
                        // Only the three DungeonOne base wall types are matched; every other
                        // non-floor type passes through unchanged.
                        switch (tiles[x, y].tiletype)
                        {
                            case TileType.DungeonOne_InnerCornerWall:
                                tiles[x, y].tiletype = wallset.InnerCorner;
                                break;
                            case TileType.DungeonOne_CornerWall:
                                tiles[x, y].tiletype = wallset.OuterCorner;
                                break;
                            case TileType.DungeonOne_Wall:

                                // Walls with rotation 1 or 3 alternate between Wall and WallAlt by
                                // y parity; every other rotation alternates by x parity. Example:
                                // a rotation 3 wall at y = 7 gets WallAlt, and one at y = 8 gets
                                // Wall.
                                if (tiles[x, y].Rotation == 1 || tiles[x, y].Rotation == 3)
                                {
                                    if (y % 2 == 0)
                                    {
                                        tiles[x, y].tiletype = wallset.Wall;
                                    }
                                    else
                                    {
                                        tiles[x, y].tiletype = wallset.WallAlt;
                                    }
                                }
                                else
                                {
                                    // Example: a rotation 0 wall at x = 6 gets Wall, and one at x
                                    // = 7 gets WallAlt.
                                    if (x % 2 == 0)
                                    {
                                        tiles[x, y].tiletype = wallset.Wall;
                                    }
                                    else
                                    {
                                        tiles[x, y].tiletype = wallset.WallAlt;
                                    }
                                }
                                break;
                            default:
                                // take no action for anything else.
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills all 55 slots, 0 through 54, with a pair of tile types each. The slot number is the
        /// FloorStyle value that GetFloorSet casts to int, so moving an entry to another slot
        /// changes which floor that style receives. Slots 10 and 11 are written out of order, but
        /// both are filled.
        /// </summary>
        private static void CreateFloors()
        {
            // The array length bounds the usable FloorStyle values. Any value of 55 or more has no
            // slot.
            floors = new FloorStyleSet[55];
            floors[0] = new FloorStyleSet(TileType.DungeonOne_FloorBrownTile, TileType.DungeonOne_FloorGrassTile);
            floors[1] = new FloorStyleSet(TileType.DungeonOne_FloorBrownTile, TileType.DungeonOne_FloorBlueTile);
            floors[2] = new FloorStyleSet(TileType.DungeonOne_FloorBlueTile, TileType.DungeonOne_FloorGrassTile);
            floors[3] = new FloorStyleSet(TileType.DungeonOne_FloorDarkMudTile, TileType.DungeonOne_FloorDarkTile);
            // Entries such as 4, 5, 6 and 8 pass the same tile type for both arguments, so the two
            // slots of those sets hold one tile.
            floors[4] = new FloorStyleSet(TileType.DungeonOne_FloorBrownTile, TileType.DungeonOne_FloorBrownTile);
            floors[5] = new FloorStyleSet(TileType.DungeonOne_FloorWhiteTile, TileType.DungeonOne_FloorWhiteTile);
            floors[6] = new FloorStyleSet(TileType.DungeonOne_FloorRockyTile, TileType.DungeonOne_FloorRockyTile);
            floors[7] = new FloorStyleSet(TileType.DungeonOne_FloorBrownTile, TileType.DungeonOne_FloorWoodenBoards);
            floors[8] = new FloorStyleSet(TileType.DungeonOne_FloorDarkGrassTile, TileType.DungeonOne_FloorDarkGrassTile);
            floors[9] = new FloorStyleSet(TileType.DungeonOne_FloorMarbleTile, TileType.DungeonOne_FloorMarblePatternTile);
            floors[11] = new FloorStyleSet(TileType.DungeonOne_OrangeBrickFloorTile, TileType.DungeonOne_FloorDarkGrassTile);
            floors[10] = new FloorStyleSet(TileType.DungeonOne_GreyPlainFloorTile, TileType.DungeonOne_GreenSquareFloorTile);
            floors[12] = new FloorStyleSet(TileType.DungeonOne_GreyFloorTile, TileType.DungeonOne_GreyWoodTile);
            floors[13] = new FloorStyleSet(TileType.DungeonOne_PurpleRockTile, TileType.DungeonOne_PurplePatternTile);
            floors[14] = new FloorStyleSet(TileType.DungeonOne_FloorBlueTile, TileType.DungeonOne_GrassFlowerFloorTile);
            floors[15] = new FloorStyleSet(TileType.DungeonOne_YellowGrassTile, TileType.DungeonOne_YellowGrassTile);
            floors[16] = new FloorStyleSet(TileType.DungeonOne_FloorRockyTile, TileType.DungeonOne_GrateFloorTile);

            // Slots 17 to 25 use DungeonTwo tiles, except slot 21, whose first tile comes from the
            // DungeonFive group, so one set can mix tile groups.
            floors[17] = new FloorStyleSet(TileType.DungeonTwo_FloorSandTile, TileType.DungeonTwo_FloorSandBrickTile);
            floors[18] = new FloorStyleSet(TileType.DungeonTwo_FloorBrownTile, TileType.DungeonTwo_FloorYellowPatternTile);
            floors[19] = new FloorStyleSet(TileType.DungeonTwo_FloorBrownTile2, TileType.DungeonTwo_FloorBrownPatternTile);
            floors[20] = new FloorStyleSet(TileType.DungeonTwo_ExtraSandFloorTile, TileType.DungeonTwo_ExtraSandFloorTile);
            floors[21] = new FloorStyleSet(TileType.DungeonFive_LavaMeshTile, TileType.DungeonTwo_MetalFloorTile);
            floors[22] = new FloorStyleSet(TileType.DungeonTwo_YellowTempleFloorTile, TileType.DungeonTwo_YellowTempleFloorTile);
            floors[23] = new FloorStyleSet(TileType.DungeonTwo_RedTempleFloorTile, TileType.DungeonTwo_RedTempleFloorTile);
            floors[24] = new FloorStyleSet(TileType.DungeonTwo_LavaRockFloorTile, TileType.DungeonTwo_LavaRockFloorTile);
            floors[25] = new FloorStyleSet(TileType.DungeonTwo_LavaPavementFloorTile, TileType.DungeonTwo_LavaPavementFloorTile);

            // Slots 26 to 34 use DungeonThree tiles.
            floors[26] = new FloorStyleSet(TileType.DungeonThree_FloorSnowTile, TileType.DungeonThree_FloorIceTile);
            floors[27] = new FloorStyleSet(TileType.DungeonThree_FloorWhiteTile, TileType.DungeonThree_FloorWhitePatternTile);
            floors[28] = new FloorStyleSet(TileType.DungeonThree_FloorSnowflakeTile, TileType.DungeonThree_FloorSnowflakeTile);
            floors[29] = new FloorStyleSet(TileType.DungeonThree_WaterStoneTile, TileType.DungeonThree_WaterGrassTile);
            floors[30] = new FloorStyleSet(TileType.DungeonThree_MossyWaterStoneTile, TileType.DungeonThree_MossyWaterGrassTile);
            floors[31] = new FloorStyleSet(TileType.DungeonThree_LilyPadTile, TileType.DungeonThree_LilyRockTile);
            floors[32] = new FloorStyleSet(TileType.DungeonThree_SnowPatternTile, TileType.DungeonThree_SnowRockTile);
            floors[33] = new FloorStyleSet(TileType.DungeonThree_RuinGrassyTile, TileType.DungeonThree_RuinRockTile);
            floors[34] = new FloorStyleSet(TileType.DungeonThree_CaveGrassyTile, TileType.DungeonThree_CaveRockTile);

            // Slots 35 to 41 use DungeonFour tiles, with slot 35 taking a DungeonOne second tile.
            // Slots 42 to 52 use DungeonFive tiles.
            floors[35] = new FloorStyleSet(TileType.DungeonFour_FloorPartialGrassTile, TileType.DungeonOne_FloorDarkGrassTile);
            floors[36] = new FloorStyleSet(TileType.DungeonFour_FloorTile, TileType.DungeonFour_FloorPartialGrassTile);
            floors[37] = new FloorStyleSet(TileType.DungeonFour_FloorBrownTempleTile, TileType.DungeonFour_FloorBrownTempleGrassTile);
            floors[38] = new FloorStyleSet(TileType.DungeonFour_FloorDarkGrassTile, TileType.DungeonFour_FloorShiningGrassTile);
            floors[39] = new FloorStyleSet(TileType.DungeonFour_FloorDarkGrassTile, TileType.DungeonFour_FloorDarkGrassTile);
            floors[40] = new FloorStyleSet(TileType.DungeonFour_FloorMossTile, TileType.DungeonFour_FloorMossConcreteTile);
            floors[41] = new FloorStyleSet(TileType.DungeonFour_FloorYellowTempleTile, TileType.DungeonFour_FloorYellowTempleGrassTile);
            floors[42] = new FloorStyleSet(TileType.DungeonFive_BrownPatternFloorTile, TileType.DungeonFive_BrownPatternFloorTile);
            floors[43] = new FloorStyleSet(TileType.DungeonFive_MeshFloorTile, TileType.DungeonFive_RedPatternFloorTile);
            floors[44] = new FloorStyleSet(TileType.DungeonFive_PurpleDirtTile, TileType.DungeonFive_PurplePatternFloorTile);
            floors[45] = new FloorStyleSet(TileType.DungeonFive_BlueDarkFloorTile, TileType.DungeonFive_BlueLightFloorTile);
            floors[46] = new FloorStyleSet(TileType.DungeonFive_GrassyTile, TileType.DungeonFive_RuneTile);
            floors[47] = new FloorStyleSet(TileType.DungeonFive_PaleFloorTile, TileType.DungeonFive_GreyDarkFloorTile);
            floors[48] = new FloorStyleSet(TileType.DungeonFive_LilacLightFloorTile, TileType.DungeonFive_LilacDarkFloorTile);
            floors[49] = new FloorStyleSet(TileType.DungeonFive_StatueLightFloorTile, TileType.DungeonFive_StatueDarkFloorTile);
            floors[50] = new FloorStyleSet(TileType.DungeonFive_DarkGrateTile, TileType.DungeonFive_DarkDirtTile);
            floors[51] = new FloorStyleSet(TileType.DungeonFive_EyeGrassTile, TileType.DungeonFive_EyeGrassTile);
            floors[52] = new FloorStyleSet(TileType.DungeonFive_FleshFloorTiles, TileType.DungeonFive_FleshFloorTiles);

            // The last two slots, 53 and 54, use the Boss and GoldenVault tile groups.
            floors[53] = new FloorStyleSet(TileType.Boss_DarkThroneRoomFloorTile, TileType.Boss_DarkThroneRoomFloorTilePattern);

            floors[54] = new FloorStyleSet(TileType.GoldenVault_MeshFloorTile, TileType.GoldenVault_MeshFloorTile);
            
        }

        /// <summary>
        /// Builds only the floor table when it is null, separately from CheckSetUp, and returns the
        /// set stored at the style's index.
        /// </summary>
        internal static FloorStyleSet GetFloorSet(FloorStyle floorstyle)
        {
            if (floors == null)
            {
                CreateFloors();
            }

            // The enum value is used directly as the index, so any FloorStyle value outside 0 to
            // 54 throws IndexOutOfRangeException.
            return floors[(int)floorstyle];
        }

        /// <summary>
        /// Builds only the wall table when it is null. The returned set is null for any index that
        /// no case in CreateWalls filled.
        /// </summary>
        internal static WallStyleSet GetWallSet(WallStyle wallstyle)
        {
            if (walls == null)
            {
                CreateWalls();
            }

            // Any WallStyle value of 60 or more, or below 0, throws IndexOutOfRangeException.
            return walls[(int)wallstyle];
        }


        /// <summary>
        /// Fills the table by walking every slot and casting the slot number to WallStyle. Each set
        /// therefore lands at its enum value's index, whatever order the cases appear in.
        /// </summary>
        private static void CreateWalls()
        {
            // 60 slots. A WallStyle value at or above 60 can never get a set.
            walls = new WallStyleSet[60];

            for (int i = 0; i < walls.Length; i++)
            {
                // Each case passes four tile types. Many styles repeat one tile as both the first
                // and second argument, while others give two variants.
                switch ((WallStyle)i)
                {
                    case WallStyle.GreyWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_Wall, TileType.DungeonOne_Wall2, TileType.DungeonOne_CornerWall, TileType.DungeonOne_InnerCornerWall);
                        break;
                    case WallStyle.HedgeWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_HedgeWall, TileType.DungeonOne_HedgeWall, TileType.DungeonOne_HedgeCornerWall, TileType.DungeonOne_HedgeWallInnerCorner);
                        break;
                    case WallStyle.DarkGreyWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_DarkWall, TileType.DungeonOne_DarkWall2, TileType.DungeonOne_DarkCornerWall, TileType.DungeonOne_DarkWallInnerCorner);
                        break;
                    case WallStyle.WoodenStoneWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_WoodenBrickWall, TileType.DungeonOne_WoodenBrickWall2, TileType.DungeonOne_WoodenBrickWallCorner, TileType.DungeonOne_WoodenBrickInnerCornerWall);
                        break;
                    case WallStyle.CobwebGreyWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_WallWithCobweb, TileType.DungeonOne_WallWithCobweb2, TileType.DungeonOne_CornerWallWithCobweb, TileType.DungeonOne_WallWithCobwebInnerCorner);
                        break;
                    case WallStyle.WoodenLogWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_WoodenLogsWall, TileType.DungeonOne_WoodenLogsWall, TileType.DungeonOne_WoodenLogsWallCorner, TileType.DungeonOne_WoodenLogsInnerCornerWall);
                        break;
                    case WallStyle.ThroneRoomWhiteBrickWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_WhiteBrickWall, TileType.DungeonOne_WhiteBrickWall2, TileType.DungeonOne_WhiteBrickWallCorner, TileType.DungeonOne_WhiteBrickInnerCorner);
                        break;
                    case WallStyle.ThroneRoomGoldAndWhiteWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_GoldAndWhiteWall, TileType.DungeonOne_GoldAndWhiteWall, TileType.DungeonOne_GoldAndWhiteWallCorner, TileType.DungeonOne_GoldAndWhiteInnerCorner);
                        break;
                    case WallStyle.GreenFrameWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_GreenFrameWall, TileType.DungeonOne_GreenFrameWall, TileType.DungeonOne_GreenFrameWallCorner, TileType.DungeonOne_GreenFrameWallInnerCorner);
                        break;
                    case WallStyle.WoodGardenWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_WoodGardenWall, TileType.DungeonOne_WoodGardenWall, TileType.DungeonOne_WoodGardenWallCorner, TileType.DungeonOne_WoodGardenWallInnerCorner);
                        break;
                    case WallStyle.GreyRockWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_GreyWall, TileType.DungeonOne_GreyWall, TileType.DungeonOne_GreyWallCorner, TileType.DungeonOne_GreyWallInnerCorner);
                        break;
                    case WallStyle.PurpleWalls:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_PurpleWall, TileType.DungeonOne_PurpleWall, TileType.DungeonOne_PurpleWallCorner, TileType.DungeonOne_PurpleWallInnerCorner);
                        break;
                    case WallStyle.GreyBrickWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_GreyBrickWall, TileType.DungeonOne_GreyBrickWall2, TileType.DungeonOne_GreyBrickWallCorner, TileType.DungeonOne_GreyBrickWallInnerCorner);
                        break;
                    case WallStyle.YellowGrass:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_YellowGrassWall, TileType.DungeonOne_YellowGrassWall, TileType.DungeonOne_YellowGrassWallCorner, TileType.DungeonOne_YellowGrassWallInnerCorner);
                        break;
                    case WallStyle.UpperHallWall:
                        walls[i] = new WallStyleSet(TileType.DungeonOne_UpperHallWall, TileType.DungeonOne_UpperHallWall2, TileType.DungeonOne_UpperHallWallCorner, TileType.DungeonOne_UpperHallWallInnerCorner);
                        break;
                    case WallStyle.SandWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_SandWall, TileType.DungeonTwo_SandWall, TileType.DungeonTwo_SandWallCorner, TileType.DungeonTwo_SandWallInnerCorner);
                        break;
                    case WallStyle.BrightSandWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_SandBrightWall, TileType.DungeonTwo_SandBrightWall, TileType.DungeonTwo_SandBrightWallCorner, TileType.DungeonTwo_SandBrightWallInnerCorner);
                        break;
                    case WallStyle.DarkSandWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_DarkSandWall, TileType.DungeonTwo_DarkSandWall, TileType.DungeonTwo_DarkSandWallCorner, TileType.DungeonTwo_DarkSandWallInnerCorner);
                        break;
                    case WallStyle.SandEdgeWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_SandEdgeWall, TileType.DungeonTwo_SandEdgeWall, TileType.DungeonTwo_SandEdgeWallCorner, TileType.DungeonTwo_SandEdgeWallInnerCorner);
                        break;
                    case WallStyle.SandyPillarWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_PillarWall, TileType.DungeonTwo_PillarWall, TileType.DungeonTwo_PillarWallCorner, TileType.DungeonTwo_PillarWallInnerCorner);
                        break;
                    case WallStyle.CageWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_CageWall, TileType.DungeonTwo_CageWall, TileType.DungeonTwo_CageWallCorner, TileType.DungeonTwo_CageWallInnerCorner);
                        break;
                    case WallStyle.DarkSandEdgeWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_DarkSandNoWall, TileType.DungeonTwo_DarkSandNoWall, TileType.DungeonTwo_DarkSandNoWallCorner, TileType.DungeonTwo_DarkSandNoWallInnerCorner);
                        break;
                    case WallStyle.YellowTempleSand:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_YellowTempleWall, TileType.DungeonTwo_YellowTempleWall, TileType.DungeonTwo_YellowTempleWallCorner, TileType.DungeonTwo_YellowTempleWallInnerCorner);
                        break;
                    case WallStyle.RedTempleWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_RedTempleWall, TileType.DungeonTwo_RedTempleWall, TileType.DungeonTwo_RedTempleWallCorner, TileType.DungeonTwo_RedTempleWallInnerCorner);
                        break;
                    case WallStyle.LavaBrickWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_LavaBrickWall, TileType.DungeonTwo_LavaBrickWall2, TileType.DungeonTwo_LavaBrickWallCorner, TileType.DungeonTwo_LavaBrickWallInnerCorner);
                        break;
                    case WallStyle.LavaRockWall:
                        walls[i] = new WallStyleSet(TileType.DungeonTwo_LavaRockWall, TileType.DungeonTwo_LavaRockWall2, TileType.DungeonTwo_LavaRockWallCorner, TileType.DungeonTwo_LavaRockWallInnerCorner);
                        break;
                    case WallStyle.SnowBrickWall:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_SnowBrickWall, TileType.DungeonThree_SnowBrickWall2, TileType.DungeonThree_SnowBrickWallCorner, TileType.DungeonThree_SnowBrickWallInnerCorner);
                        break;
                    case WallStyle.SnowIcicleWall:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_IcicleSnowWall, TileType.DungeonThree_IcicleSnowWall, TileType.DungeonThree_IcicleSnowWallCorner, TileType.DungeonThree_IcicleSnowWallInnerCorner);
                        break;
                    case WallStyle.IcyWall:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_IcyWall, TileType.DungeonThree_IcyWall, TileType.DungeonThree_IcyWallCorner, TileType.DungeonThree_IcyWallInnerCorner);
                        break;
                    case WallStyle.SnowRailing:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_SnowRailing, TileType.DungeonThree_SnowRailing, TileType.DungeonThree_SnowRailingCorner, TileType.DungeonThree_SnowRailingInnerCorner);
                        break;
                    case WallStyle.IcePillars:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_IcePillarWall, TileType.DungeonThree_IcePillarWall, TileType.DungeonThree_IcePillarWallCorner, TileType.DungeonThree_IcePillarInnerWallCorner);
                        break;
                    case WallStyle.WaterStoneWall:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_WaterWall, TileType.DungeonThree_WaterWall2, TileType.DungeonThree_WaterWallCorner, TileType.DungeonThree_WaterWallInnerCorner);
                        break;
                    case WallStyle.MossyWaterStoneWall:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_MossyWaterWall, TileType.DungeonThree_MossyWaterWall2, TileType.DungeonThree_MossyWaterWallCorner, TileType.DungeonThree_MossyWaterWallInnerCorner);
                        break;
                    case WallStyle.LilyRockWall:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_LilyWall, TileType.DungeonThree_LilyWall, TileType.DungeonThree_LilyWallCorner, TileType.DungeonThree_LilyWallInnerCorner);
                        break;
                    case WallStyle.SnowRockWall:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_SnowWall, TileType.DungeonThree_SnowWaterfall, TileType.DungeonThree_SnowWallCorner, TileType.DungeonThree_SnowWallInnerCorner);
                        break;
                    case WallStyle.RuinSewerWall:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_RuinWall, TileType.DungeonThree_RuinWall, TileType.DungeonThree_RuinWallCorner, TileType.DungeonThree_RuinWallInnerCorner);
                        break;
                    case WallStyle.CaveGrassWall:
                        walls[i] = new WallStyleSet(TileType.DungeonThree_CaveWall, TileType.DungeonThree_CaveGrassWall, TileType.DungeonThree_CaveWallCorner, TileType.DungeonThree_CaveWallInnerCorner);
                        break;
                    case WallStyle.GrassTempleLowWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_LowStoneWall, TileType.DungeonFour_LowStoneWall, TileType.DungeonFour_LowStoneWallCorner, TileType.DungeonFour_LowStoneWallInnerCorner);
                        break;
                    case WallStyle.GrassTempleGrassWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_GrassWall1, TileType.DungeonFour_GrassWall2, TileType.DungeonFour_GrassWallCorner, TileType.DungeonFour_GrassWallInnerCorner);
                        break;
                    case WallStyle.GrassTempleHighWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_StoneWall, TileType.DungeonFour_StoneWall, TileType.DungeonFour_StoneWallCorner, TileType.DungeonFour_StoneWallInnerCorner);
                        break;
                    case WallStyle.GrassTempleFullGrassWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_FullGrassWall1, TileType.DungeonFour_FullGrassWall2, TileType.DungeonFour_FullGrassWallCorner, TileType.DungeonFour_FullGrassWallInnerCorner);
                        break;
                    case WallStyle.BrownTempleWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_BrownTempleWall, TileType.DungeonFour_BrownTempleWall, TileType.DungeonFour_BrownTempleWallCorner, TileType.DungeonFour_BrownTempleWallInnerCorner);
                        break;
                    case WallStyle.ShiningGrassWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_ShiningGrassWall, TileType.DungeonFour_ShiningGrassWall, TileType.DungeonFour_ShiningGrassWallCorner, TileType.DungeonFour_ShiningGrassWallInnerCorner);
                        break;
                    case WallStyle.WoodLogWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_WoodWall, TileType.DungeonFour_WoodWall2, TileType.DungeonFour_WoodWallCorner, TileType.DungeonFour_WoodWallInnerCorner);
                        break;
                    case WallStyle.DarkGrassEdge:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_DarkGrassEdge, TileType.DungeonFour_DarkGrassEdge, TileType.DungeonFour_DarkGrassEdgeCorner, TileType.DungeonFour_DarkGrassEdgeInnerCorner);
                        break;
                    case WallStyle.MossTempleWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_TempleMossWall, TileType.DungeonFour_TempleMossWall, TileType.DungeonFour_TempleMossWallCorner, TileType.DungeonFour_TempleMossWallInnerCorner);
                        break;
                    case WallStyle.YellowTempleWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFour_YellowTempleWall, TileType.DungeonFour_YellowTempleWall, TileType.DungeonFour_YellowTempleWallCorner, TileType.DungeonFour_YellowTempleWallInnerCorner);
                        break;
                    case WallStyle.BrownPillarWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_BrownPillarWall, TileType.DungeonFive_BrownPillarWall2, TileType.DungeonFive_BrownPillarWallCorner, TileType.DungeonFive_BrownPillarWallInnerCorner);
                        break;
                    case WallStyle.RedBrickWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_RedBrickWall, TileType.DungeonFive_RedBrickWall2, TileType.DungeonFive_RedBrickWallCorner, TileType.DungeonFive_RedBrickWallInnerCorner);
                        break;
                    case WallStyle.PurpleBrickWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_PurpleBrickWall, TileType.DungeonFive_PurpleBrickWall2, TileType.DungeonFive_PurpleBrickWallCorner, TileType.DungeonFive_PurpleBrickWallInnerCorner);
                        break;
                    case WallStyle.BlueBrickWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_BlueBrickWall, TileType.DungeonFive_BlueBrickWall, TileType.DungeonFive_BlueBrickWallCorner, TileType.DungeonFive_BlueBrickWallInnerCorner);
                        break;
                    case WallStyle.YellowGrassyWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_GrassRockWall, TileType.DungeonFive_GrassRockWall, TileType.DungeonFive_GrassRockWallCorner, TileType.DungeonFive_GrassRockWallInnerCorner);
                        break;
                    case WallStyle.BrownLanturnWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_LanturnWall, TileType.DungeonFive_LanturnWall, TileType.DungeonFive_LanturnWallCorner, TileType.DungeonFive_LanturnWallInnerCorner);
                        break;
                    case WallStyle.LilacBrickWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_LilacBrickWall, TileType.DungeonFive_LilacBrickWall, TileType.DungeonFive_LilacBrickWallCorner, TileType.DungeonFive_LilacBrickWallInnerCorner);
                        break;
                    case WallStyle.StatueWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_StatueWall, TileType.DungeonFive_StatueWall, TileType.DungeonFive_StatueWallCorner, TileType.DungeonFive_StatueWallInnerCorner);
                        break;
                    case WallStyle.DarkDirtWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_DirtRockWall, TileType.DungeonFive_DirtRockWall, TileType.DungeonFive_DirtRockWallCorner, TileType.DungeonFive_DirtRockWallInnerCorner);
                        break;
                    case WallStyle.EyeballWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_EyeWall1, TileType.DungeonFive_EyeWall2, TileType.DungeonFive_EyeWallCorner, TileType.DungeonFive_EyeWallInnerCorner);
                        break;
                    case WallStyle.FleshWall:
                        walls[i] = new WallStyleSet(TileType.DungeonFive_FleshWall, TileType.DungeonFive_FleshWall2, TileType.DungeonFive_FleshWallCorner, TileType.DungeonFive_FleshWallInnerCorner);
                        break;
                    case WallStyle.DarkThroneRoomWall:
                        walls[i] = new WallStyleSet(TileType.Boss_DarkThroneRoomWall, TileType.Boss_DarkThroneRoomWall, TileType.Boss_DarkThroneRoomWallCorner, TileType.Boss_DarkThroneRoomWallInnerCorner);
                        break;
                    case WallStyle.GoldenVaultGearWall:
                        walls[i] = new WallStyleSet(TileType.GoldenVault_GearWall1, TileType.GoldenVault_GearWall2, TileType.GoldenVault_GearWallCorner, TileType.GoldenVault_GearWallInnerCorner);
                        break;
                    // Slot numbers whose cast matches none of the cases above fall through here,
                    // and their slots stay null.
                    default:
                        break;
                }
            }
        }
    }
}
