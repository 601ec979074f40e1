/*
 * Builds the tile grids for the game's locations: a loot hall, a basement, cutscene rooms, the
 * tower exterior and ordinary dungeon rooms, each handed back as a DungeonLayoutManager around a
 * TileDescription grid. Most room paths first store a StyleSet, a door collection and a window
 * collection in static fields, then build a DunGenRoom and pass it to Finalize, which adds walls,
 * doors and windows and applies the stored style. The fixed cutscene grid and the tower exterior
 * are filled by hand and skip Finalize and the static fields. Because the chosen style, door type,
 * window type and reputation are static, any path that does not assign them reuses what the
 * previous call left; CreateLootDungeon, for example, assigns none of them. AddCorridoors and
 * GetColourForFog read the stored style too, so they depend on a generation call having set it
 * first. A Count value in the door or window field acts as "none" throughout.
 */
using GalvoVio;
using DecksAndDungeons.DungeonGen;
using DecksAndDungeons.DungeonGen.LayoutHelpers;
using DecksAndDungeons.DungeonGen.Styles;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using System;
using DecksAndDungeons.DungeonGen.Styles.ByTower;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.PlayerDir.Challenges;

namespace DecksAndDungeons
{
    /// <summary>
    /// Holds only static members, so the style state below is shared by every caller and lasts from
    /// one generation call to the next.
    /// </summary>
    class Dungenerator
    {
        /// <summary>
        /// Style applied by Finalize, used by AddCorridoors for corridor wall and floor tiles, and
        /// read by GetColourForFog; it is assigned by CreateBasement, the NewFloor and
        /// CHallengeIntro cutscene paths, FoceDungeonStyle and CreateDungeon.
        /// </summary>
        internal static StyleSet thisdungeonstyle;
        /// <summary>
        /// Window collection for the next Finalize; WindowCollectionType.Count means Finalize skips
        /// ArrangeWindows entirely.
        /// </summary>
        static WindowCollectionType windowtype;
        /// <summary>
        /// Passed to ApplyStyle in Finalize; only CreateDungeon's non-boss, non-challenge path
        /// assigns it, so every other path finalizes with the last stored value, or the static
        /// default of 0 before any assignment.
        /// </summary>
        static int ReputationForThisTower;
        /// <summary>
        /// Door collection for the next Finalize; DoorCollectionType.Count makes Finalize skip
        /// ArrangeDoors, though the value is still passed on to ApplyStyle.
        /// </summary>
        static DoorCollectionType doorcollectiontype;

        /// <summary>
        /// Finalizes with whatever style, door, window and reputation values the previous
        /// generation call stored, since nothing here assigns them.
        /// </summary>
        internal static DungeonLayoutManager CreateLootDungeon(Random random)
        {
            // Passes 0 in the argument slot that CreateDungeon fills with TotalEnemies, and -1 in
            // the slot that CreateBasement fills with its computed width.
            DungeonGen.DunGenRoom Room = new DungeonGen.DunGenRoom(random, 0, true, false, false, -1, false, false, false);
            // HallOfLoot true forces the last ApplyStyle argument in Finalize to false, even while
            // PlayerLiveStats.IsDoingTracker is set.
            return Finalize(random, Room, true);
        }

        /// <summary>
        /// Builds a basement room whose width follows the row count, with a fixed rocky-floor and
        /// dark-grey-wall style and no doors or windows.
        /// </summary>
        internal static DungeonLayoutManager CreateBasement(int Rows, Random random)
        {

            // Two columns wider than the row count; for example Rows 7 gives Width 9.
            int Width = Rows + 2; 

            // Clamps small rooms to a minimum width of 6, so Rows 3 (Width 5) and Rows 0 (Width 2)
            // both end up 6 wide.
            if (Width < 6)
            {
                Width = 6;
            }



            // The width goes in the sixth constructor slot, where the other callers pass -1.
            DungeonGen.DunGenRoom Room = new DungeonGen.DunGenRoom(random, 0, false, true, false, Width, false, false, false);
            // Both sentinels must be set before Finalize so that no doors or windows from an
            // earlier dungeon are placed in the basement.
            doorcollectiontype = DoorCollectionType.Count;
            windowtype = WindowCollectionType.Count;


            // Runs before GetFloorSet and GetWallSet are used, the same order as in
            // CreateDungeon's boss path.
            DunGenStyles.CheckSetUp();

            // ReputationForThisTower is not touched here, so ApplyStyle receives the value left by
            // the last CreateDungeon call.
            thisdungeonstyle = new StyleSet(
                DunGenStyles.GetFloorSet(FloorStyle.RockyTile),
                DunGenStyles.GetWallSet(WallStyle.DarkGreyWall),
                StringID.Basement);

            return Finalize(random, Room, false);

        }

        /// <summary>
        /// Three shapes of result: NewFloor and CHallengeIntro pick a style and run through
        /// Finalize, while every other location gets a fixed 7 by 6 grid built directly.
        /// ForcedIndex is read only by NewFloor and player only by CHallengeIntro.
        /// </summary>
        internal static DungeonLayoutManager CreateCutSceneLocation(CutSceneLocation cutscenelocation, int ForcedIndex, Player player, Random randomseeded)
        {
            // Size of the hand-built grid used by the default branch; the Finalize branches do not
            // use these.
            int Width = 7;
            int Height = 6;

            // The default label comes first, but C# still tries NewFloor and CHallengeIntro before
            // falling back to it, so those two never reach the hand-built grid.
            switch (cutscenelocation)
            {
                default:
                    // Declared inside the default section, so it exists only for the hand-built
                    // layouts.
                    TileDescription[,] Tiles = new TileDescription[Width, Height];

                    for (int x = 0; x < Width; x++)
                    {
                        for (int y = 0; y < Height; y++)
                        {
                            // Every cell is created before the BossZone test, so any other
                            // location that lands in default gets a full grid of plain
                            // descriptions with no tile types set here.
                            Tiles[x, y] = new TileDescription(false);
                            // BossZone draws a walled ring with a floor inside; on the 7 by 6 grid
                            // that is 4 corners, 5 wall tiles each on the top and bottom rows, 4
                            // each on the left and right columns, and a 5 by 4 block of 20 floor
                            // tiles.
                            if (cutscenelocation == CutSceneLocation.BossZone)
                            {
                                // Corners are tested before edges, so the edge branches below
                                // never see the four corner cells; corner rotation steps 0, 1, 2,
                                // 3 go top-left, top-right, bottom-right, bottom-left.
                                if (x == 0 && y == 0)
                                {
                                    Tiles[x, y].tiletype = TileType.Boss_DarkThroneRoomWallCorner;
                                }
                                else if (x == Width - 1 && y == 0)
                                {
                                    Tiles[x, y].tiletype = TileType.Boss_DarkThroneRoomWallCorner;
                                    Tiles[x, y].Rotation = 1;
                                }
                                else if (x == Width - 1 && y == Height - 1)
                                {
                                    Tiles[x, y].tiletype = TileType.Boss_DarkThroneRoomWallCorner;
                                    Tiles[x, y].Rotation = 2;
                                }
                                else if (x == 0 && y == Height - 1)
                                {
                                    Tiles[x, y].tiletype = TileType.Boss_DarkThroneRoomWallCorner;
                                    Tiles[x, y].Rotation = 3;
                                }
                                else if (x == 0 || x == Width - 1)
                                {
                                    Tiles[x, y].tiletype = TileType.Boss_DarkThroneRoomWall;
                                    if (x == 0)
                                    {
                                        Tiles[x, y].Rotation = 3;
                                    }
                                    else
                                    {
                                        Tiles[x, y].Rotation = 1;
                                    }
                                }
                                else if (y == 0 || y == Height - 1)
                                {
                                    Tiles[x, y].tiletype = TileType.Boss_DarkThroneRoomWall;
                                    if (y != 0)
                                    {
                                        Tiles[x, y].Rotation = 2;
                                    }
                                }
                                else
                                {
                                    // Only cells with 0 < x < 6 and 0 < y < 5 reach this branch.
                                    Tiles[x, y].tiletype = TileType.Boss_DarkThroneRoomFloorTile;
                                }
                            }
                        }

                    }
                    // Returned without Finalize, so no walls, doors, windows or style are applied
                    // and the static style fields keep their previous values.
                    return (new DungeonLayoutManager(Tiles));
                case CutSceneLocation.NewFloor:
                    // Uses the seeded random so the same seed rebuilds the same room; the
                    // constructor flags match those used for the challenge intro room.
                    DungeonGen.DunGenRoom Room = new DungeonGen.DunGenRoom(randomseeded, 0, false, false, false, -1, false, true, false);
                    // ForcedIndex chooses a style from the selected dungeon directly rather than
                    // rolling one.
                    thisdungeonstyle = TowerStyles.GetSpecificTowerStyle(GameFlags.SelectedDungeon, ForcedIndex);

                    // Takes the first window and door collections instead of a random pick, which
                    // requires both lists to hold at least one entry.
                    windowtype = thisdungeonstyle.windowcollections[0];

                    doorcollectiontype = thisdungeonstyle.doorcollections[0];

                    // Doors and windows are arranged from the same seeded random that built the
                    // room.
                    return (Finalize(randomseeded, Room, false));
                case CutSceneLocation.CHallengeIntro:
                    // Rolls the style from the seeded random and player state, the same call
                    // CreateDungeon uses.
                    thisdungeonstyle = TowerStyles.GetCurrentTowerStyle(randomseeded, player);


                    if ((DebugFlags.IsPremiumPCVersion) && PlayerLiveStats.IsDoingTracker && MapSeedData.GetSelectedRoom().IsChallenge && !PlayerLiveStats.IsDoingTracker)
                    {
                        thisdungeonstyle = TowerStyles.towerstyles[(int)GameFlags.SelectedDungeon].stylesets[MapSeedData.GetSelectedRoom().StyleIndex];
                    }
                    // First collections only, as in NewFloor; both lists need at least one entry
                    // here.
                    windowtype = thisdungeonstyle.windowcollections[0];
                    doorcollectiontype = thisdungeonstyle.doorcollections[0];

                    // By De Morgan this runs unless the game is the premium build in rogue mode,
                    // Normal game mode and not tracking, which is exactly the negation of the
                    // rogue check in CreateDungeon.
                    if (!DebugFlags.IsPremiumPCVersion || !DebugFlags.HasRogueMode || PlayerLiveStats.GameMode != GameType.Normal || (PlayerLiveStats.IsDoingTracker))
                    {
                        //if we want a special challenge we will add it in here. 
                        ChallengeData.GetAndSetChallenge(player);
                    }

                    // Built after the style and challenge are set, still from the seeded random.
                    DungeonGen.DunGenRoom room1 = new DungeonGen.DunGenRoom(randomseeded, 0, false, false, false, -1, false, true, false);

                    // Finalize applies the style and door and window picks made just above.
                    return (Finalize(randomseeded, room1, false));
            }
        }

        /// <summary>
        /// Lays out a 23 by 15 exterior: row 0 is a wall strip with a gate, columns 10 to 12 are
        /// the path to it, and the remaining cells are ground with edge art and scenery on the
        /// second layer. Theme depends on DailyVault and GameFlags.SelectedDungeon, and later
        /// assignments inside a cell override earlier ones.
        /// </summary>
        internal static DungeonLayoutManager CreateTowerExterior(bool IsPVP = false, bool DailyVault = false)
        {
#region Ground and edges
            // Size stays -1 normally, which makes every "y > Size" test true for rows 1 and up; in
            // the intro it is 5, turning the first path rows into grass and suppressing scenery
            // guarded by y > Size, such as the tree at (9,3) and the stump at (14,2).
            int Size = -1;
            if (GameFlags.SelectedDungeon == DungeonName.TowerIntoSkyIntro)
            {
                Size = 5;
            }

            // Grid width and height in tiles; the corridor geometry below uses fixed offsets from
            // GateOffset, so changing these does not move the gate or path.
            int tilesWidth = 23;
            int tilesHeight = 15;
            //Outside the gate will be off the screen
            int GateOffset = 10;
            // GateOffset 10 puts the gate at column 9, the path in columns 10 to 12, and the
            // ground edge borders at columns 6 and 16.
            TileDescription[,] tiles = new TileDescription[tilesWidth, tilesHeight];

            for (int x = 0; x < tilesWidth; x++)
            {
                for (int y = 0; y < tilesHeight; y++)
                {
                    // Row 0 is the wall strip across the top of the grid.
                    if (y == 0)
                    {
                        // Every row-0 cell gets a fresh description, and even columns keep its
                        // starting tile type.
                        tiles[x, y] = new TileDescription(false);
                        // Odd columns only, so x = 1, 3, ..., 21 gives 11 wall tiles; DailyVault
                        // is checked before the dungeon name, so its gold wall wins in any
                        // dungeon.
                        if (x % 2 == 1)
                        {
                            if (DailyVault)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorGoldWall;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._04_AridTower)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorDesertWall;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._03_TheFrozenCollapse)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorIceWall;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._02_TheUnderGarden)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorForestWall;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._05_TheTowerOfForesight)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorGORSDWall;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName.TowerIntoSkyIntro)
                            {
                                // The intro leaves its top-row wall cells empty.
                                tiles[x, y].tiletype = TileType.Empty;
                            }
                            else
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorWall;
                            }

                        }
                        // Column 9 is odd, so the gate sits on layer 2 above that column's wall
                        // tile; the intro has no gate branch of its own and gets the plain gate.
                        if (x == GateOffset - 1)
                        {
                            if (DailyVault)
                            {
                                tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorGoldGate;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._04_AridTower)
                            {
                                tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorDesertGate;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._03_TheFrozenCollapse)
                            {
                                tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorIceGate;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._02_TheUnderGarden)
                            {
                                tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorForestGate;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._05_TheTowerOfForesight)
                            {
                                tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorGORSDGate;
                            }
                            else
                            {
                                tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorGate;
                            }

                        }
                    }
                    else
                    {
                        // Path columns 10, 11 and 12 for every row below the wall.
                        if (x >= GateOffset && x < (GateOffset + 3))
                        {
                            tiles[x, y] = new TileDescription(false);
                            // Arid path: desert floor, an edge tile on row 8, grass on row 9 and
                            // desert floor again from row 10 down.
                            if (GameFlags.SelectedDungeon == DungeonName._04_AridTower)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorDesertFloor;
                                if (y == 8)
                                {
                                    tiles[x, y].tiletype = TileType.DungeonExteriorDesertEdgeBottom;
                                }
                                if (y == 9)
                                {
                                    tiles[x, y].tiletype = TileType.Grass;
                                }
                            } 
                            else if (GameFlags.SelectedDungeon == DungeonName._03_TheFrozenCollapse)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorSnowFloor;
                            }
                            else if (y > Size + 1)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorFloor;
                            }
                            else
                            {

                                tiles[x, y].tiletype = TileType.Grass;
                                // Only row 1 can reach this inside the path branch, giving the top
                                // grass edge just under the wall.
                                if (y < 2)
                                {
                                    tiles[x, y].tiletype = TileType.EdgeGrassTop;
                                }
                            }

                        }
                        else
                        {
                            // Starts every non-path cell as plain ground for its theme; the checks
                            // below overwrite it in order, so the last matching assignment wins.
                            tiles[x, y] = new TileDescription(false);
                            if (GameFlags.SelectedDungeon == DungeonName._03_TheFrozenCollapse)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorSnowGround;
                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._04_AridTower)
                            {
                                tiles[x, y].tiletype = TileType.DungeonExteriorDesertGround;

                            } else
                            {
                                tiles[x, y].tiletype = TileType.Grass;
                            }

                            // Row 1 gets the top edge along the wall, unless the outer-column rule
                            // just below replaces it.
                            if (y == 1)
                            {
                                if (GameFlags.SelectedDungeon == DungeonName._03_TheFrozenCollapse)
                                {
                                    tiles[x, y].tiletype = TileType.DungeonExteriorSnowEdgeGrassTop;
                                }
                                else if (GameFlags.SelectedDungeon == DungeonName._04_AridTower)
                                {
                                    tiles[x, y].tiletype = TileType.DungeonExteriorDesertEdgeTop;
                                } else
                                {
                                    tiles[x, y].tiletype = TileType.EdgeGrassTop;
                                }
                            }
                            // Columns 0 to 5 and 17 to 22 become edge ground on every row,
                            // including row 1; Arid keeps its desert ground there.
                            if (x < GateOffset - 4 || x > GateOffset + 6)
                            {
                                if (GameFlags.SelectedDungeon == DungeonName._03_TheFrozenCollapse)
                                {
                                    tiles[x, y].tiletype = TileType.DungeonExteriorSnowEdgeGrass;
                                }
                                else if(GameFlags.SelectedDungeon != DungeonName._04_AridTower)
                                {
                                    tiles[x, y].tiletype = TileType.EdgeGrass;
                                }
                            }
                            // Column 6 is the left border: a corner on row 1 and a left edge below
                            // it.
                            if (x == GateOffset - 4)
                            {
                                if (GameFlags.SelectedDungeon == DungeonName._03_TheFrozenCollapse)
                                {
                                    if (y == 1)
                                    {
                                        tiles[x, y].tiletype = TileType.DungeonExteriorSnowEdgeGrassTopCorner;
                                    }
                                    else
                                    {
                                        tiles[x, y].tiletype = TileType.DungeonExteriorSnowEdgeGrassLeft;
                                    }
                                }
                                else if (GameFlags.SelectedDungeon != DungeonName._04_AridTower)
                                {
                                    if (y == 1)
                                    {
                                        tiles[x, y].tiletype = TileType.EdgeGrassTopCorner;
                                    }
                                    else
                                    {
                                        tiles[x, y].tiletype = TileType.EdgeGrassLeft;
                                    }
                                }
                            }
                            else if (x == GateOffset + 6)
                            {
                                if (GameFlags.SelectedDungeon == DungeonName._03_TheFrozenCollapse)
                                {
                                    if (y == 1)
                                    {
                                        tiles[x, y].tiletype = TileType.DungeonExteriorSnowEdgeGrassBottomCorner;
                                        tiles[x, y].Rotation = 2;
                                    }
                                    else
                                    {
                                        tiles[x, y].tiletype = TileType.DungeonExteriorSnowEdgeGrassLeft;
                                        tiles[x, y].Rotation = 2;
                                    }
                                }
                                else if (GameFlags.SelectedDungeon != DungeonName._04_AridTower)
                                {
                                    if (y == 1)
                                    {
                                        tiles[x, y].tiletype = TileType.EdgeGrassBottomCorner;
                                        tiles[x, y].Rotation = 2;
                                    }
                                    else
                                    {
                                        tiles[x, y].tiletype = TileType.EdgeGrassLeft;
                                        tiles[x, y].Rotation = 2;
                                    }
                                }
                            }
                            // Frozen scenery on layer 2: edge trees at odd x below 6 and even x
                            // above 16 on even rows, for example (1,2), (3,4), (18,2), (22,14),
                            // plus hand-placed trees, bushes and stumps around the path.
                            if (GameFlags.SelectedDungeon == DungeonName._03_TheFrozenCollapse)
                            {
                                if (x < GateOffset)
                                {
                                    if (x % 2 == 1 && y % 2 == 0 && x < 6)
                                    {
                                        tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowEdgeTree;
                                    }
                                }
                                else
                                {
                                    if (x % 2 == 0 && y % 2 == 0 && x > GateOffset + 6)
                                    {
                                        tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowEdgeTree;
                                    }
                                }
                                /* left */
                                if (x == GateOffset - 1 && y == 3 && !IsPVP)
                                {
                                    // Skipped in PVP, leaving the cell at (9,3) beside the path
                                    // entrance clear.
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowTree;
                                }
                                if (x == GateOffset - 2 && y == 4)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowBush;
                                }
                                if (x == GateOffset - 3 && y == 4)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowBush;
                                }
                                if (x == GateOffset - 3 && y == 5)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowBush;
                                }
                                if (x == GateOffset - 2 && y == 9)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowTree;
                                }
                                if (x == GateOffset - 2 && y == 7)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowTreeStump;
                                }
                                if (x == GateOffset - 1 && y == 11)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowTree;
                                }
                                if (x == GateOffset - 3 && y == 14)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowTree;
                                }


                                /* right */

                                if (x == GateOffset + 4 && y == 2)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowTreeStump;
                                }
                                if (x == GateOffset + 5 && y == 4)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowBush;
                                }
                                if (x == GateOffset + 5 && y == 6)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowBush;
                                }
                                if (x == GateOffset + 4 && y == 6)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowTree;
                                }
                                if (x == GateOffset + 3 && y == 9)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowBush;
                                }
                                if (x == GateOffset + 5 && y == 11)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowTree;
                                }
                                if (x == GateOffset + 3 && y == 13)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowTreeStump;
                                }
                                if (x == GateOffset + 4 && y == 13)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorSnowBush;
                                }

                            }
                            else if (GameFlags.SelectedDungeon == DungeonName._04_AridTower)
                            {
                                if (y == 7)
                                {
                                    tiles[x, y].tiletype = TileType.DungeonExteriorDesertEdgeBottom;
                                }
                                // Column 9 and column 13 border the path, so these cells get inner
                                // corners on row 7 instead of the straight edge.
                                if (x == GateOffset -1 && y == 7)
                                {
                                    tiles[x, y].tiletype = TileType.DungeonExteriorDesertEdgeInnerCorner;
                                }

                                if (x == GateOffset + 3 && y == 7)
                                {
                                    tiles[x, y].tiletype = TileType.DungeonExteriorDesertEdgeInnerCorner;
                                    tiles[x, y].Rotation = 3;
                                }

                                // From row 8 down the ground becomes grass, except the outer
                                // corners at (9,8) and (13,8).
                                if (y >= 8){
                                    if (x == GateOffset - 1 && y == 8)
                                    {
                                        tiles[x, y].tiletype = TileType.DungeonExteriorDesertEdgeCorner;
                                    }
                                    else if (x == GateOffset + 3 && y == 8)
                                    {
                                        tiles[x, y].tiletype = TileType.DungeonExteriorDesertEdgeCorner;
                                        tiles[x, y].Rotation = 3;
                                    }
                                    else
                                    {
                                        tiles[x, y].tiletype = TileType.Grass;
                                    }
                                }

                                //Left
                                if (x == GateOffset - 3 && y == 4)
                                {
                                    // Arid scenery is a few cactus and rock placements at fixed
                                    // offsets from the gate.
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorDesertCactus;
                                }
                                if (x == GateOffset - 5 && y == 3)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorDesertRocks;
                                }
                                if (x == GateOffset - 7 && y == 5)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorDesertRocks;
                                }
                                //right
                                if (x == GateOffset + 4 && y == 2)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorDesertCactus;
                                }
                                if (x == GateOffset + 6 && y == 5)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.DungeonExteriorDesertRocks;
                                }
                            }
                            else
                            {
                                // Default theme uses the same edge-tree pattern as the frozen
                                // theme with green tile types.
                                if (x < GateOffset)
                                {
                                    if (x % 2 == 1 && y % 2 == 0 && x < 6)
                                    {
                                        tiles[x, y].tiletypeLayer2 = TileType.EdgeTree;
                                    }
                                }
                                else
                                {
                                    if (x % 2 == 0 && y % 2 == 0 && x > GateOffset + 6)
                                    {
                                        tiles[x, y].tiletypeLayer2 = TileType.EdgeTree;
                                    }
                                }
                                /* left */
                                if (x == GateOffset - 1 && y == 3 && !IsPVP && y > Size)
                                {
                                    // ForcedVariant pins which tree art is drawn; the y > Size
                                    // test removes this tree in the intro, where Size is 5.
                                    tiles[x, y].tiletypeLayer2 = TileType.Tree;
                                    tiles[x, y].ForcedVariant = 1;
                                }
                                // Both bushes at row 4 are dropped in the intro by the same Size
                                // test.
                                if (x == GateOffset - 2 && y == 4 && y > Size)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Bush;
                                }
                                if (x == GateOffset - 3 && y == 4 && y > Size)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Bush;
                                }
                                // Has no Size test, so this bush at (7,5) appears in the intro
                                // too.
                                if (x == GateOffset - 3 && y == 5)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Bush;
                                }
                                if (x == GateOffset - 2 && y == 9)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Tree;
                                    tiles[x, y].ForcedVariant = 1;
                                }
                                if (x == GateOffset - 2 && y == 7)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Stump;
                                }
                                if (x == GateOffset - 1 && y == 11)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Tree;
                                    tiles[x, y].ForcedVariant = 0;
                                }
                                if (x == GateOffset - 3 && y == 14)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Tree;
                                    tiles[x, y].ForcedVariant = 0;
                                }


                                /* right */

                                if (x == GateOffset + 4 && y == 2 && y > Size)
                                {
                                    // Stump at (14,2) and the bush at (15,4) below are also
                                    // dropped in the intro.
                                    tiles[x, y].tiletypeLayer2 = TileType.Stump;
                                }
                                if (x == GateOffset + 5 && y == 4 && y > Size)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Bush;
                                }
                                if (x == GateOffset + 5 && y == 6)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Bush;
                                }
                                if (x == GateOffset + 4 && y == 6)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Tree;
                                    tiles[x, y].ForcedVariant = 2;
                                }
                                if (x == GateOffset + 3 && y == 9)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Bush;
                                }
                                if (x == GateOffset + 5 && y == 11)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Tree;
                                    tiles[x, y].ForcedVariant = 2;
                                }
                                if (x == GateOffset + 3 && y == 13)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Stump;
                                }
                                if (x == GateOffset + 4 && y == 13)
                                {
                                    tiles[x, y].tiletypeLayer2 = TileType.Bush;
                                }
                            }

                        }
                        /*Intro Skip Board Hides */
                        if (GameFlags.SelectedDungeon == DungeonName.TowerIntoSkyIntro)
                        {
                            // Sits inside the per-cell loop, so for every cell from row 1 on it
                            // rebuilds (11,4); this undoes what the path branch wrote when the
                            // loop visited that cell, and the final grid keeps this snow-floor
                            // description.
                            tiles[11, 4] = new TileDescription(true);
                            tiles[11, 4].tiletype = TileType.DungeonExteriorSnowFloor;

                        }
                    }
                }
            }
#endregion
            // No Finalize call, so the static style, door and window fields are not read or
            // changed by the exterior.
            return (new DungeonLayoutManager(tiles));
        }

        /// <summary>
        /// Sets the style to a given index of the selected dungeon's style sets, then rolls a door
        /// and window collection from it the same way CreateDungeon does.
        /// </summary>
        internal static void FoceDungeonStyle(int Style, Random random)
        {
            thisdungeonstyle = TowerStyles.towerstyles[(int)GameFlags.SelectedDungeon].stylesets[Style];

            //randomly pick a doorstyle inside logic
            //we have to do this, we can then set default pick for noted styles
            //this has to be done on the other hand otherwise the same set rolls out
            doorcollectiontype = DoorCollectionType.Count;
            // Leaves the Count sentinel when the style lists no door collections, so Finalize
            // places no doors; otherwise Next(0, n) picks an index 0 to n-1, for example 0 to 2
            // when there are 3.
            if (thisdungeonstyle.doorcollections.Count > 0)
            {
                doorcollectiontype = thisdungeonstyle.doorcollections[random.Next(0, thisdungeonstyle.doorcollections.Count)];
            }

            //randomly pick a windowstyle
            windowtype = WindowCollectionType.Count;
            // The random draw for windows happens only when the list is non-empty, so the sequence
            // of values consumed from random depends on how many lists are populated.
            if (thisdungeonstyle.windowcollections.Count > 0)
            {
                windowtype = thisdungeonstyle.windowcollections[random.Next(0, thisdungeonstyle.windowcollections.Count)];
            }
        }
#region Dungeon Generation 

        /// <summary>
        /// Main room generator: picks or keeps the style, handles boss, challenge, rogue custom and
        /// tracker rooms, then builds and finalizes a DunGenRoom. The order matters because the
        /// boss block overrides any style chosen earlier and the rogue block can return a loaded
        /// room before the default room is built.
        /// </summary>
        internal static DungeonLayoutManager CreateDungeon(Random random, int _ReputationForThisTower, Player player,int TotalEnemies, bool IsResinitializeDoNotChangeTheme = false, bool ThisRoomIsARogueExit = false, bool IsChallengeRoom = false)
        {
            // Only set true when the player is not on a boss, the rogue conditions below fail and
            // tracking is on.
            bool isTracker = false;
            // All of this block is skipped for boss rooms, so the boss path never reaches the
            // challenge shortcut.
            if (!player.livestats.DoBoss)
            {
                if (IsChallengeRoom)
                {
                    // Returns before the reputation is stored, so later Finalize calls keep the
                    // previous reputation value.
                    return (CreateCutSceneLocation(CutSceneLocation.CHallengeIntro, -1, player, random));
                }
                // Stored statically so Finalize can pass it to ApplyStyle without a parameter.
                ReputationForThisTower = _ReputationForThisTower;
                DunGenStyles.CheckSetUp();

                //get the style this has to happen after for doors
                bool UseRogueThenoramls = false;

                // A reinitialize normally keeps the current theme, but in premium rogue Normal
                // mode without tracking the style is rerolled anyway.
                if (IsResinitializeDoNotChangeTheme)
                {
                    if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion && !PlayerLiveStats.IsDoingTracker && PlayerLiveStats.GameMode == GameType.Normal)
                    {
                        UseRogueThenoramls = true;
                    }
                }
                // Rolls a new style and fresh door and window picks, so two rooms rebuilt with the
                // same random seed pick the same collections.
                if (!IsResinitializeDoNotChangeTheme || UseRogueThenoramls)
                {
                    thisdungeonstyle = TowerStyles.GetCurrentTowerStyle(random, player);

                    //randomly pick a doorstyle inside logic
                    //we have to do this, we can then set default pick for noted styles
                    //this has to be done on the other hand otherwise the same set rolls out
                    doorcollectiontype = DoorCollectionType.Count;
                    // Count stays as the sentinel when the style lists no door collections.
                    if (thisdungeonstyle.doorcollections.Count > 0)
                    {
                        doorcollectiontype = thisdungeonstyle.doorcollections[random.Next(0, thisdungeonstyle.doorcollections.Count)];
                    }

                    //randomly pick a windowstyle
                    windowtype = WindowCollectionType.Count;
                    if (thisdungeonstyle.windowcollections.Count > 0)
                    {
                        // Window pick follows the door pick, so both draw from random in a fixed
                        // order.
                        windowtype = thisdungeonstyle.windowcollections[random.Next(0, thisdungeonstyle.windowcollections.Count)];
                    }
                }
            }

            // Boss rooms use a fixed throne-room style with no doors or windows, replacing
            // anything chosen above.
            if (player.livestats.DoBoss)
            {
                DunGenStyles.CheckSetUp();

                // StringID.Count is given as the name because this style set has no display name
                // of its own.
                thisdungeonstyle = new StyleSet(
                    DunGenStyles.GetFloorSet(FloorStyle.DarkThroneRoomFloor),
                    DunGenStyles.GetWallSet(WallStyle.DarkThroneRoomWall), StringID.Count);

                windowtype = WindowCollectionType.Count;

                doorcollectiontype = DoorCollectionType.Count;
            }
            else if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion && !PlayerLiveStats.IsDoingTracker && PlayerLiveStats.GameMode == GameType.Normal)
            {
                // Only read through the ref argument passed to CheckMobRoom.
                int MobWaveOut = 0;

                // CheckMobRoom runs only when GetIsCustomRoom is false, because of the
                // short-circuit ||.
                if (MapSeedData.GetIsCustomRoom() || MapSeedData.CheckMobRoom(ref MobWaveOut))
                {
                    // The room comes from the loaded custom map instead of being generated, but
                    // still goes through Finalize with the style rolled above.
                    DungeonGen.DunGenRoom CustomRoom = Dungeditor.CustomeMapLoaded.CustomMapLoader.GetRoom();
                    return (Finalize(random, CustomRoom, false));
                }
            }
            else if (PlayerLiveStats.IsDoingTracker)
            {
                // Passed into the room constructor and only reachable when the rogue branch did
                // not apply.
                isTracker = true;
            }

            // TotalEnemies, the boss flag, the tracker flag, the daily-vault mode and the
            // rogue-exit flag all feed the constructor here.
            DungeonGen.DunGenRoom room = new DungeonGen.DunGenRoom(random, TotalEnemies, false, false, player.livestats.DoBoss, -1, isTracker, PlayerLiveStats.GameMode == GameType.DailyVault, ThisRoomIsARogueExit);
            return (Finalize(random, room, false));
        }

        /// <summary>
        /// Turns a generated room into a layout: walls first, then doors and windows if their
        /// sentinels allow, then the stored style, using the static fields set by the caller's
        /// earlier steps.
        /// </summary>
        internal static DungeonLayoutManager Finalize(Random random, DungeonGen.DunGenRoom room, bool HallOfLoot)
        {

            //Add Walls, This is important
            //Create Doorways
            DungWalls.AddWalls(room.tiles);

            // Doors are placed only when a collection was chosen; this also fills
            // DungDoors.DoorLocations_Wall_Width, which AddCorridoors reads later.
            if (doorcollectiontype != DoorCollectionType.Count)
            {
                DungDoors.ArrangeDoors(random, room.tiles, doorcollectiontype);
            }
            // Windows come after doors so they are arranged on walls that already have their
            // doorways.
            if (windowtype != WindowCollectionType.Count)
            {
                DungWindows.ArrangeWindows(random, room.tiles, windowtype);
            }

            //Update Styles
            DunGenStyles.ApplyStyle(ref room.tiles, ReputationForThisTower, doorcollectiontype, thisdungeonstyle, PlayerLiveStats.IsDoingTracker && !HallOfLoot);

            // Built from room.tiles after ApplyStyle, which takes the array by ref and may have
            // replaced it.
            return new DungeonLayoutManager(room.tiles);
        }
#endregion

        /// <summary>
        /// Paints corridors in the larger renderer grid from the room's open sides out to the grid
        /// edge: a floor strip one or two tiles wide flanked by walls, all darkened to 0.7. The
        /// room's tiles sit offset by ExtraWidth and ExtraHeight, and door positions come from
        /// DungDoors.DoorLocations_Wall_Width filled by the last Finalize.
        /// </summary>
        internal static void AddCorridoors(DungeonTileRenderer[,] PC_Groundungeontiles, TileDescription[,] tiles, int ExtraWidth, int ExtraHeight)
        {
            //Is this room an entry or exit?
            //Add corridoor
            float lessen = 0.7f;
            // Does nothing when no map room is selected.
            if (MapSeedData.GetSelectedRoom() != null)
            {
                // Vertical corridor for rooms open at the top or bottom.
                if (MapSeedData.GetSelectedRoom().DownOpen || MapSeedData.GetSelectedRoom().TopOpen)
                {
                    // Defaults to the full grid height; one closed side trims the range to the
                    // open half, for example tiles height 10 and ExtraHeight 5 give a centre row
                    // of 10, so a top-only opening paints rows 0 to 9.
                    int CutoffStart = 0;
                    int CutOffEnd = PC_Groundungeontiles.GetLength(1);

                    // Default column is the room's centre, used if no top-wall door entry is
                    // found.
                    int LocationPortalX = (ExtraWidth + tiles.GetLength(0) / 2);
                    // If no entry has Y 2, these stay 0, and the LocationPortalX > 0 test below
                    // then skips every row under the centre.
                    int DoorXChnaged = 0;
                    int DoorLengthChnaged = 1;
                    int DoorLengthChnagedY = 0;
                    int LocationPortalY = (ExtraHeight + tiles.GetLength(1) / 2);
                    if (!MapSeedData.GetSelectedRoom().DownOpen)
                    {
                        CutOffEnd = (ExtraHeight + tiles.GetLength(1) / 2);
                    }
                    else if (!MapSeedData.GetSelectedRoom().TopOpen)
                    {
                        CutoffStart = (ExtraHeight + tiles.GetLength(1) / 2);
                    }

                    if (DungDoors.DoorLocations_Wall_Width != null)
                    {
                        // Entries with Y 0 set the upper corridor; the last matching entry wins,
                        // and a two-wide door moves the start one column left, so X 4, Z 2 and
                        // ExtraWidth 6 give column 9 with floor at 9 and 10 and walls at 8 and 11.
                        for (int i = 0; i < DungDoors.DoorLocations_Wall_Width.Count; i++)
                        {
                            if (DungDoors.DoorLocations_Wall_Width[i].Y == 0)
                            {
                                LocationPortalX = (ExtraWidth + DungDoors.DoorLocations_Wall_Width[i].X);
                                DoorLengthChnaged = DungDoors.DoorLocations_Wall_Width[i].Z;
                                if (DoorLengthChnaged == 2)
                                {
                                    LocationPortalX--;
                                }

                            }
                        }

                        // Entries with Y 2 set the lower corridor, without the one-column shift
                        // used above.
                        for (int i = 0; i < DungDoors.DoorLocations_Wall_Width.Count; i++)
                        {
                            if (DungDoors.DoorLocations_Wall_Width[i].Y == 2)
                            {
                                DoorXChnaged = (ExtraWidth + DungDoors.DoorLocations_Wall_Width[i].X);
                                DoorLengthChnagedY = DungDoors.DoorLocations_Wall_Width[i].Z;
                            }
                        }
                        for (int y = CutoffStart; y < CutOffEnd; y++)
                        {
                            // Past the room's centre row the corridor switches to the lower door's
                            // column and width.
                            if (y > LocationPortalY)
                            {
                                LocationPortalX = DoorXChnaged;
                                DoorLengthChnaged = DoorLengthChnagedY;
                            }
                            // Keeps column LocationPortalX - 1 inside the grid and skips rows
                            // whose door column is still 0.
                            if (LocationPortalX > 0)
                            {
                                // Each replacement keeps the old renderer's tileloc; walls get
                                // rotation 3 on the left and 1 on the right, the same pairing the
                                // boss room uses for its side walls.
                                PC_Groundungeontiles[LocationPortalX - 1, y] = new DungeonTileRenderer(PC_Groundungeontiles[LocationPortalX - 1, y].tileloc, thisdungeonstyle.wallstyle.Wall, -1,3);
                                PC_Groundungeontiles[LocationPortalX + DoorLengthChnaged, y] = new DungeonTileRenderer(PC_Groundungeontiles[LocationPortalX + DoorLengthChnaged, y].tileloc, thisdungeonstyle.wallstyle.Wall, -1,1);


                                PC_Groundungeontiles[LocationPortalX, y] = new DungeonTileRenderer(PC_Groundungeontiles[LocationPortalX, y].tileloc, thisdungeonstyle.floorstyle.FloorMain, -1,0);
                                // Second floor column only for two-wide doors.
                                if (DoorLengthChnaged == 2)
                                {
                                    PC_Groundungeontiles[LocationPortalX + 1, y] = new DungeonTileRenderer(PC_Groundungeontiles[LocationPortalX + 1, y].tileloc, thisdungeonstyle.floorstyle.FloorMain, -1,0);
                                    PC_Groundungeontiles[LocationPortalX + 1, y].SetAllColours(lessen, lessen, lessen);

                                }
                                // Applied after all replacements, since the new renderers would
                                // otherwise overwrite the dimming.
                                PC_Groundungeontiles[LocationPortalX - 1, y].SetAllColours(lessen, lessen, lessen);
                                PC_Groundungeontiles[LocationPortalX + DoorLengthChnaged, y].SetAllColours(lessen, lessen, lessen);
                                PC_Groundungeontiles[LocationPortalX, y].SetAllColours(lessen, lessen, lessen);




                            }




                        }
                    }
                }
                // Horizontal corridor for rooms open on the left or right, mirroring the vertical
                // pass with rows and columns swapped.
                if (MapSeedData.GetSelectedRoom().LeftOpen || MapSeedData.GetSelectedRoom().RightOpen)
                {
                    // Defaults to the full grid width; a closed side trims the range to the open
                    // half at the room's centre column.
                    int CutoffStart= 0;
                    int CutOffEnd = PC_Groundungeontiles.GetLength(0);

                    // Stays 0 when no Y 1 entry exists, so the LocationPortalYTop > 0 test below
                    // skips every column right of centre.
                    int LocationPortalY = 0;
                    int DoorLength = 1;
                    int DoorLengthRight = 1;
                    int LocationPortalX = (ExtraWidth + tiles.GetLength(0) / 2);
                    int LocationPortalYTop = (ExtraHeight + tiles.GetLength(1) / 2);
                    if (!MapSeedData.GetSelectedRoom().RightOpen)
                    {
                        CutOffEnd = (ExtraWidth + tiles.GetLength(0) / 2);
                    }
                    else if (!MapSeedData.GetSelectedRoom().LeftOpen)
                    {
                        CutoffStart = (ExtraWidth + tiles.GetLength(0) / 2);
                    }


                    // Entries with Y 3 set the left corridor row and width, with no one-row shift
                    // for two-wide doors.
                    for (int i = 0; i < DungDoors.DoorLocations_Wall_Width.Count; i++)
                    {
                        if (DungDoors.DoorLocations_Wall_Width[i].Y == 3)
                        {
                            LocationPortalYTop = (ExtraHeight + DungDoors.DoorLocations_Wall_Width[i].X);
                            DoorLength = DungDoors.DoorLocations_Wall_Width[i].Z;

                        }
                    }
                    for (int i = 0; i < DungDoors.DoorLocations_Wall_Width.Count; i++)
                    {

                        // Entries with Y 1 set the right corridor, and a width of 2 moves its
                        // start one row up.
                        if (DungDoors.DoorLocations_Wall_Width[i].Y == 1)
                        {
                            LocationPortalY = (ExtraHeight + DungDoors.DoorLocations_Wall_Width[i].X);
                            DoorLengthRight = DungDoors.DoorLocations_Wall_Width[i].Z;
                            if (DoorLengthRight == 2)
                            {
                                LocationPortalY--;
                            }

                        }
                    }



                    for (int x = CutoffStart; x < CutOffEnd; x++)
                    {
                        // Past the room's centre column the corridor switches to the right door's
                        // row and width.
                        if (x > LocationPortalX)
                        {
                            LocationPortalYTop = LocationPortalY;
                            DoorLength = DoorLengthRight;
                        }
                        // Keeps row LocationPortalYTop - 1 inside the grid.
                        if (LocationPortalYTop > 0)
                        {


                            // Wall above uses rotation 0 and wall below rotation 2, matching the
                            // top and bottom walls of the boss room.
                            PC_Groundungeontiles[x, LocationPortalYTop - 1] = new DungeonTileRenderer(PC_Groundungeontiles[x, LocationPortalYTop - 1].tileloc, thisdungeonstyle.wallstyle.Wall, -1,0);
                            PC_Groundungeontiles[x, LocationPortalYTop + DoorLength] = new DungeonTileRenderer(PC_Groundungeontiles[x, LocationPortalYTop + DoorLength].tileloc, thisdungeonstyle.wallstyle.Wall, -1,2);

                            PC_Groundungeontiles[x, LocationPortalYTop] = new DungeonTileRenderer(PC_Groundungeontiles[x, LocationPortalYTop].tileloc, thisdungeonstyle.floorstyle.FloorMain, -1,0);
                            // Second floor row when the door is wider than one tile.
                            if (DoorLength > 1)
                            {
                                PC_Groundungeontiles[x, LocationPortalYTop + 1] = new DungeonTileRenderer(PC_Groundungeontiles[x, LocationPortalYTop + 1].tileloc, thisdungeonstyle.floorstyle.FloorMain, -1,0);
                                PC_Groundungeontiles[x, LocationPortalYTop + 1].SetAllColours(lessen, lessen, lessen);

                            }
                            // Dimming runs after the new renderers are placed so it is not lost.
                            PC_Groundungeontiles[x, LocationPortalYTop - 1].SetAllColours(lessen, lessen, lessen);

                            PC_Groundungeontiles[x, LocationPortalYTop].SetAllColours(lessen, lessen, lessen);
                            PC_Groundungeontiles[x, LocationPortalYTop + DoorLength].SetAllColours(lessen, lessen, lessen);


                        }



                    }





                }



            }

        }

        /// <summary>
        /// Chooses a fog colour from the current style, returning RGB components in 0 to 1 plus an
        /// alpha override and an additive-blend flag through out parameters. The premium build
        /// switches on the style's name; otherwise it tests the style's wall and floor sets one
        /// branch at a time and finally falls back on the selected dungeon. thisdungeonstyle must
        /// already be set by a generation call.
        /// </summary>
        internal static Vector3 GetColourForFog(out bool SwitchToAdditve, out float OverrideALpha)
        {
            // Defaults to normal blending; only some premium cases switch it on.
            SwitchToAdditve = false;
            DunGenStyles.CheckSetUp();

            // Called before SetName is read by the switch below.
            thisdungeonstyle.GetSetName();


            if(DebugFlags.IsPremiumPCVersion)
            {
                // Each case returns straight away; every case that sets SwitchToAdditve pairs it
                // with an alpha between 0.05 and 0.2, and two cases use alpha 0.
                switch(thisdungeonstyle.SetName)
                {
                    
                    case StringID.TowerStyleName_1:
                        OverrideALpha = 0.4f; //swamp green
                        return new Vector3(0f, 0.2f, 0.2f);
                    case StringID.TowerStyleName_2:
                        OverrideALpha = 0.2f;
                        return new Vector3(0f, 0.2f, 0.1f);//tangled branches
                    case StringID.TowerStyleName_3:
                        OverrideALpha = 0.2f;
                        return new Vector3(0.5f, 0.4f, 0.2f);//sandstone
                    case StringID.TowerStyleName_4:
                        OverrideALpha = 0.1f;
                        SwitchToAdditve = true;
                        return new Vector3(0.05f, 0.2f, 0.1f);
                    case StringID.TowerStyleName_12:
                        OverrideALpha = 0.3f;
                        return new Vector3(0.3f, 0.3f, 0.3f);//snow rock
                    case StringID.TowerStyleName_5:
                        OverrideALpha = 0.2f;
                        return new Vector3(0.1f, 0.3f, 0.2f);//dark tree
                    case StringID.TowerStyleName_6:
                        OverrideALpha = 0.1f;
                        return new Vector3(0.3f, 0.3f, 0.3f);//tall brick
                    case StringID.TowerStyleName_7:
                        OverrideALpha = 0.05f;
                        SwitchToAdditve = true;
                        return new Vector3(0f, 0.1f, 0.2f);//Wall art
                    case StringID.TowerStyleName_8:
                        OverrideALpha = 0.0f;
                        return new Vector3(0.3f, 0.2f, 0.2f);//rich
                    case StringID.TowerStyleName_9:
                        OverrideALpha = 0.2f;
                        return new Vector3(0.3f, 0.2f, 0.1f);//practical
                    case StringID.TowerStyleName_16:
                        OverrideALpha = 0.05f;
                        SwitchToAdditve = true;
                        return new Vector3(0.1f, 0.1f, 0.0f);    //mercury taint               
                    case StringID.TowerStyleName_10:
                        OverrideALpha = 0.2f;
                        SwitchToAdditve = true;
                        return new Vector3(0.2f, 0.2f, 0.2f);//snappy
                    case StringID.TowerStyleName_11:
                        OverrideALpha = 0.05f;
                        SwitchToAdditve = true;
                        return new Vector3(0.05f, 0.05f, 0.0f);//methanol
                    case StringID.TowerStyleName_13:
                        OverrideALpha = 0.0f;
                        return new Vector3(0.3f, 0.3f, 0.3f);//snow                       
                    case StringID.TowerStyleName_14:
                        OverrideALpha = 0.1f;
                        return new Vector3(0.2f, 0.1f, 0.0f);//nut genie
                    case StringID.TowerStyleName_15:
                        OverrideALpha = 0.05f;
                        SwitchToAdditve = true;
                        return new Vector3(0.0f, 0.1f, 0.2f);//unsetting brass                    
                    case StringID.TowerStyleName_17:
                        OverrideALpha = 0.4f;
                        return new Vector3(0.1f, 0.1f, 0.2f);//Watery memory
                    case StringID.TowerStyleName_18:
                        OverrideALpha = 0.2f;
                        return new Vector3(0f, 0.2f, 0.1f);//Robada
                    case StringID.TowerStyleName_19:
                        OverrideALpha = 0.4f;
                        return new Vector3(0.2f, 0.1f, 0.2f);//Meadow sorrow
                    case StringID.TowerStyleName_20:
                        OverrideALpha = 0.2f;
                        return new Vector3(0.5f, 0.4f, 0.2f);//Beckoning Lyart
                    case StringID.TowerStyleName_21:
                        OverrideALpha = 0.2f;
                        SwitchToAdditve = true;
                        return new Vector3(0.1f, 0.3f, 0.2f);//Laguna Bank
                    case StringID.TowerStyleName_22:
                        OverrideALpha = 0.4f;
                        return new Vector3(0.3f, 0.5f, 0.3f);//Odeon Knoll
                    case StringID.TowerStyleName_23:
                        OverrideALpha = 0.3f;
                        return new Vector3(0.3f, 0.2f, 0.3f);//Hollow Devon
                    case StringID.TowerStyleName_24:
                        OverrideALpha = 0.05f;
                        SwitchToAdditve = true;    
                        return new Vector3(0.1f, 0.1f, 0.0f);    //unstill vapour               
                    case StringID.TowerStyleName_25:
                        OverrideALpha = 0.05f;
                        SwitchToAdditve = true;
                        return new Vector3(0.0f, 0.1f, 0.1f);    //hueless matter             
                    case StringID.TowerStyleName_26:
                        OverrideALpha = 0.6f;
                        return new Vector3(0.3f, 0.3f, 0.3f);    //Mingled aggregate (zero gravity)             
                    case StringID.TowerStyleName_27:
                        OverrideALpha = 0.05f;
                        SwitchToAdditve= true;
                        return new Vector3(0.0f, 0.1f, 0.2f);    //unsetting brass                
                    // Any SetName not listed gets mid grey at alpha 0.4.
                    default:
                        OverrideALpha = 0.4f;
                        return new Vector3(0.3f, 0.3f, 0.3f);
                }



            }
            else
            {
                // The non-premium build always uses alpha 0.5 and never switches to additive.
                OverrideALpha = 0.5f;

                // The first matching branch wins, so a style whose wall matches an earlier group
                // never reaches a later floor test.
                if (thisdungeonstyle.wallstyle == DunGenStyles.walls[2] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[4] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[55])
                {
                    return new Vector3(0.2f, 0.4f, 0.4f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[5] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[16] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[35])
                {
                    return new Vector3(0.7f, 0.4f, 0.3f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[42] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[43] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[36])
                {
                    return new Vector3(0.1f, 0.3f, 0.3f);

                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[45] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[40] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[51])
                {
                    return new Vector3(0.5f, 0.7f, 0.3f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[46] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[32])
                {
                    return new Vector3(0.5f, 0.6f, 0.3f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[38] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[1])
                {
                    return new Vector3(0.3f, 0.7f, 0.4f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[50] ||
                thisdungeonstyle.wallstyle == DunGenStyles.walls[8] ||
                thisdungeonstyle.wallstyle == DunGenStyles.walls[31])
                {
                    return new Vector3(0.3f, 0.7f, 0.7f);

                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[53] ||
                thisdungeonstyle.wallstyle == DunGenStyles.walls[11])
                {
                    return new Vector3(0.5f, 0.3f, 0.6f);

                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[54] ||
                thisdungeonstyle.wallstyle == DunGenStyles.walls[27])
                {
                    return new Vector3(0.5f, 0.5f, 0.7f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[49]
                )
                {
                    return new Vector3(0.6f, 0.3f, 0.6f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[47] ||
                thisdungeonstyle.wallstyle == DunGenStyles.walls[33])
                {
                    return new Vector3(0.7f, 0.3f, 0.3f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[52] ||
                    thisdungeonstyle.floorstyle == DunGenStyles.floors[6])
                {
                    return new Vector3(0.4f, 0.3f, 0.3f);

                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[44] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[21] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[19])
                {
                    return new Vector3(0.1f, 0.2f, 0.2f);

                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[17])
                {
                    return new Vector3(0.4f, 0.2f, 0.1f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[9])
                {
                    return new Vector3(0.6f, 0.3f, 0.1f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[18])
                {
                    return new Vector3(0.4f, 0.2f, 0.1f);
                }
                else if (thisdungeonstyle.floorstyle == DunGenStyles.floors[9])
                {
                    return new Vector3(0.8f, 0.4f, 0.4f);

                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[3])
                {
                    return new Vector3(0.5f, 0.3f, 0.3f);
                }
                else if (thisdungeonstyle.floorstyle == DunGenStyles.floors[0])
                {
                    return new Vector3(0.5f, 0.7f, 0.5f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[20] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[25])
                {
                    return new Vector3(0.8f, 0.2f, 0.2f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[24])
                {
                    return new Vector3(0.7f, 0.1f, 0.1f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[56] ||
                    thisdungeonstyle.wallstyle == DunGenStyles.walls[23])
                {
                    return new Vector3(0.5f, 0.1f, 0.1f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[57])
                {
                    return new Vector3(0.1f, 0.1f, 0.1f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[13])
                {
                    return new Vector3(0.4f, 0.8f, 1.0f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[29])
                {

                    return new Vector3(0.6f, 0.6f, 0.7f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[28])
                {

                    return new Vector3(0.2f, 0.6f, 0.9f);
                }
                else if (thisdungeonstyle.wallstyle == DunGenStyles.walls[30])
                {

                    return new Vector3(0.2f, 0.5f, 0.7f);
                }
                else
                    switch (GameFlags.SelectedDungeon)
                    {
                        case DungeonName._03_TheFrozenCollapse:
                            return new Vector3(0.1f, 0.6f, 0.7f);
                        case DungeonName._02_TheUnderGarden:
                            return new Vector3(0.3f, 0.7f, 0.5f);
                        case DungeonName._04_AridTower:
                            return new Vector3(0.7f, 0.4f, 0.2f);
                        default:
                            // Vector3 division by a scalar divides every component, so this is
                            // about (0.745, 0.114, 0.114), on the same 0 to 1 scale as the other
                            // returns.
                            return (new Vector3(190, 29, 29) / 255);
                    }
            }


        }
    }
}
