/*
 * Cuts doors into the wall tiles of a generated room, in place. ArrangeDoors loads the door
 * collection for the given type and decides how many walls get a door. That is 1 to 4 at random,
 * or exactly the open sides of the selected map room when that room is used. For each chosen
 * direction it groups same-facing wall tiles into straight runs, picks a run and an offset along
 * it, and writes a one-tile or two-tile door there. Two-tile doors also mark the neighbouring wall
 * tile and may lay stairs on the tiles in front. When a selected room is used, each door's
 * position, direction and width are recorded in the static DoorLocations_Wall_Width list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.DungeonGen.Styles.ByTower;

namespace DecksAndDungeons.DungeonGen.LayoutHelpers
{
    class DungDoors
    {
        /// <summary>
        /// Filled only when a selected map room is used. Each entry holds the door's position along
        /// its wall (X for directions 0 and 2, Y for 1 and 3), the direction, and a width of 1 or
        /// 2. The list is replaced at the start of each such call and left as it was otherwise.
        /// </summary>
        internal static List<GalvoVio.Vector3Int> DoorLocations_Wall_Width;

        internal static void ArrangeDoors(Random random, TileDescription[,] tiles, DoorCollectionType dungeondoortype)
        {
            // The door collections are built on first use, so the lookup below has data to index.
            if (DoorCollections.doorcollections == null)
            {
                DoorCollections.CreateDoors();
            }

            DoorCollection doorcollection = DoorCollections.doorcollections[(int)dungeondoortype];

            // One-tile and two-tile doors share one index space: indices below OneTileDoors.Count
            // are single doors, and the rest map into TwoTileDoors.
            int TotalDoors = doorcollection.OneTileDoors.Count + doorcollection.TwoTileDoors.Count;

            // With no doors of either kind, the walls are left untouched.
            if (TotalDoors == 0)
            {
                return;
            }

            DecksAndDungeons.GamePlay.MapScreen.RLayout.RoomAndExits selectedroom = null;

            // This is rolled even when a selected room later overrides the count, so the same
            // number of random draws happens either way.
            int DoorAmounts = random.Next(0, 8);
            // The map's selected room is only used when all of these flags hold; otherwise
            // selectedroom stays null and the random count applies.
            if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.Normal && PlayerDir.PlayerLiveStats.IsDoingTracker == false)
            {
                selectedroom = DecksAndDungeons.GamePlay.MapScreen.MapSeedData.GetSelectedRoom();
            }
            int doortotal = 1;

            // A roll of 0-3 gives 1 door (50%), 4-5 gives 2 doors, 6 gives 3 and 7 gives 4.
            if (DoorAmounts >= 4)
            {
                if (DoorAmounts < 6)
                {
                    doortotal = 2;
                }
                else if (DoorAmounts < 7)
                {
                    doortotal = 3;
                }
                else if (DoorAmounts < 8)
                {
                    doortotal = 4;
                }
            }
            // Directions 0 to 3 match the wall tiles' Rotation values; a chosen direction is
            // removed below, so each wall direction gets at most one door.
            List<int> directionstoprocess = new List<int>();
            for (int i = 0; i < 4; i++)
                directionstoprocess.Add(i);

            // Room exits replace the random count with one door per open side: down is 2, left is
            // 3, right is 1 and top is 0. A room with no open sides gets no doors.
            if (selectedroom != null)
            {
                DoorLocations_Wall_Width = new List<GalvoVio.Vector3Int>();
                doortotal = 0;
                directionstoprocess = new List<int>();
                if (selectedroom.DownOpen)
                {
                    doortotal++;
                    directionstoprocess.Add(2);
                }
                if (selectedroom.LeftOpen)
                {
                    doortotal++;
                    directionstoprocess.Add(3);
                }
                if (selectedroom.RightOpen)
                {
                    doortotal++;
                    directionstoprocess.Add(1);
                }
                if (selectedroom.TopOpen)
                {
                    directionstoprocess.Add(0);
                    doortotal++;
                }
            }

            // One variant is chosen for the whole room and reused by later doors unless it is
            // re-rolled below.
            int SelectedVarient = random.Next(0, TotalDoors);

            for (; doortotal > 0; doortotal--)
            {
                // Picks and removes a remaining direction; since doortotal is at most 4, the list
                // never runs out.
                int whichdirection = random.Next(0, directionstoprocess.Count);
                int directioninuse = directionstoprocess[whichdirection];

                directionstoprocess.RemoveAt(whichdirection);

                List<int> walllengths = new List<int>();
                List<GalvoVio.Vector2Int> walllocations = new List<GalvoVio.Vector2Int>();

                // Collects every plain wall tile facing this direction, scanning column by column
                // (i outer, j inner), which sets the order used for grouping.
                for (int i = 0; i < tiles.GetLength(0); i++)
                {
                    for (int j = 0; j < tiles.GetLength(1); j++)
                    {
                        if (directioninuse == tiles[i, j].Rotation && tiles[i, j].tiletype == TileType.DungeonOne_Wall)
                        {
                            walllocations.Add(new GalvoVio.Vector2Int(i, j));
                        }
                    }
                }

                List<GalvoVio.Vector2Int> wallstarts = new List<GalvoVio.Vector2Int>();
                {
                    walllengths = new List<int>();
                    // Walls facing 0 or 2 run along X: a tile extends the current run when its X
                    // is one more than the previous tile's X, and otherwise starts a new run. For
                    // example, X values 3, 4, 5, 9, 10 give starts at 3 and 9 with lengths 3 and
                    // 2.
                    if (directioninuse == 0 || directioninuse == 2)
                    {
                        if (walllocations.Count > 0)
                        {
                            walllengths.Add(1);
                            wallstarts.Add(walllocations[0]);

                            for (int i = 1; i < walllocations.Count; i++)
                            {
                                if (walllocations[i].X == walllocations[i - 1].X + 1)
                                {
                                    walllengths[walllengths.Count - 1]++;
                                }
                                else
                                {
                                    wallstarts.Add(walllocations[i]);
                                    walllengths.Add(1);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Walls facing 1 or 3 run along Y and are grouped the same way by Y.
                        if (walllocations.Count > 0)
                        {
                            walllengths.Add(1);
                            if (walllocations.Count > 0)
                            {
                                wallstarts.Add(walllocations[0]);

                                for (int i = 1; i < walllocations.Count; i++)
                                {
                                    if (walllocations[i].Y == walllocations[i - 1].Y + 1)
                                    {
                                        walllengths[walllengths.Count - 1]++;
                                    }
                                    else
                                    {
                                        walllengths.Add(1);
                                        wallstarts.Add(walllocations[i]);
                                    }
                                }
                            }
                        }
                    }
                }

                // Each door has 1 chance in 4 of switching to a new variant, so doors in one room
                // often match.
                if (random.Next(0, 4) == 0)
                {
                    SelectedVarient = random.Next(0, TotalDoors);
                }

                // During the pet monster tutorial, the direction 3 door always uses variant 0 and,
                // below, the first run of that wall.
                if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial && directioninuse == 3)
                    SelectedVarient = 0;

                bool IsASingleDoor = SelectedVarient < doorcollection.OneTileDoors.Count;

                // A two-tile door needs a run of at least 2 tiles. Shorter runs are not
                // candidates, and if none qualify, this direction gets no door.
                int AtLeastOneTile = 1;
                if (IsASingleDoor == false)
                {
                    AtLeastOneTile = 2;
                }

                List<int> WallOptions = new List<int>();
                for (int i = 0; i < walllengths.Count; i++)
                {
                    if (walllengths[i] >= AtLeastOneTile)
                    {
                        WallOptions.Add(i);
                    }
                }

                if (WallOptions.Count > 0)
                {
                    int SelectedWallOption = WallOptions[random.Next(0, WallOptions.Count)];

                    if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial && directioninuse == 3)
                        SelectedWallOption = 0;

                    int whichside = random.Next(0, 3);

                    int Advancement = walllengths[SelectedWallOption] / 2;
                    if (whichside >= 0)
                    {
                        Advancement = random.Next(0, walllengths[SelectedWallOption]);
                    }

                    // this is a hack to make sure doors dont hit corners, and stuff
                    if (Advancement == 0 && IsASingleDoor == false)
                    {
                        // A two-tile door never starts at offset 0, because its second tile for
                        // directions 0 and 1 sits one step before the main tile.
                        Advancement++;
                    }
                    if (IsASingleDoor == false && directioninuse != 0 && directioninuse != 1)
                    {
                        // For directions 2 and 3, the second tile is written one step after the
                        // main tile, so the offset is lowered by one to stay inside the run. With
                        // length 4 and offset 3, the door covers tiles 2 and 3.
                        Advancement--;
                    }

                    TileType woodentype = TileType.DungeonOne_DoubleDoorStone;

                    // Splits the shared variant index back into the one-tile or two-tile list.
                    if (SelectedVarient < doorcollection.OneTileDoors.Count)
                    {
                        woodentype = doorcollection.OneTileDoors[SelectedVarient];
                    }
                    else
                    {
                        woodentype = doorcollection.TwoTileDoors[SelectedVarient - doorcollection.OneTileDoors.Count];
                    }


                    // so this is where we put them down
                    if (directioninuse == 0 || directioninuse == 2)
                    {
                        // The door tile goes at the run start plus the offset along X, on the
                        // wall's own row.
                        tiles[wallstarts[SelectedWallOption].X + Advancement, wallstarts[SelectedWallOption].Y].tiletype = woodentype;
                        if (IsASingleDoor && selectedroom != null)
                        {
                            // Recorded as (X position, direction, width); two-tile doors record
                            // the main tile's X with width 2.
                            DoorLocations_Wall_Width.Add(new GalvoVio.Vector3Int(wallstarts[SelectedWallOption].X + Advancement, directioninuse, 1));
                        }
                        else if(selectedroom != null)
                        {
                            DoorLocations_Wall_Width.Add(new GalvoVio.Vector3Int(wallstarts[SelectedWallOption].X + Advancement, directioninuse, 2));
                        }
                        if (IsASingleDoor == false)
                        {

                            if (directioninuse == 0)
                            {
                                // The second half of a two-tile door is marked TileType.Count: to
                                // the left for direction 0 and to the right for direction 2.
                                tiles[wallstarts[SelectedWallOption].X - 1 + Advancement, wallstarts[SelectedWallOption].Y].tiletype = TileType.Count;
                            }
                            else
                            {
                                tiles[wallstarts[SelectedWallOption].X + Advancement + 1, wallstarts[SelectedWallOption].Y].tiletype = TileType.Count;
                            }

                            // Checks the two tiles in front of the door, one row below for
                            // direction 0 and one row above for direction 2, and skips stairs if
                            // either is already flagged IsBlockedByStairsOrSimilar.
                            bool StairsBlocked = false;
                            if (directioninuse == 0)
                            {
                                StairsBlocked = tiles[wallstarts[SelectedWallOption].X - 1 + Advancement, wallstarts[SelectedWallOption].Y + 1].IsBlockedByStairsOrSimilar;
                                StairsBlocked |= tiles[wallstarts[SelectedWallOption].X + Advancement, wallstarts[SelectedWallOption].Y + 1].IsBlockedByStairsOrSimilar;
                            }
                            else
                            {
                                StairsBlocked = tiles[wallstarts[SelectedWallOption].X + Advancement + 1, wallstarts[SelectedWallOption].Y - 1].IsBlockedByStairsOrSimilar;
                                StairsBlocked |= tiles[wallstarts[SelectedWallOption].X + Advancement, wallstarts[SelectedWallOption].Y - 1].IsBlockedByStairsOrSimilar;
                            }

                            // random.Next(0, 1) always returns 0, so stairs are laid whenever both
                            // tiles are free and the collection has stair types.
                            if (StairsBlocked == false && doorcollection.TwoTileStairs.Count > 0 && random.Next(0, 1) == 0)
                            {
                                if (directioninuse == 0)
                                {
                                    // The tile in front of the second door half becomes
                                    // TileType.Count, and the tile in front of the main tile gets
                                    // a random stair type with rotation 0. Both are flagged so
                                    // later doors do not lay stairs over them.
                                    tiles[wallstarts[SelectedWallOption].X - 1 + Advancement, wallstarts[SelectedWallOption].Y + 1].IsBlockedByStairsOrSimilar = true;
                                    tiles[wallstarts[SelectedWallOption].X - 1 + Advancement, wallstarts[SelectedWallOption].Y + 1].tiletype = TileType.Count;
                                    tiles[wallstarts[SelectedWallOption].X + Advancement, wallstarts[SelectedWallOption].Y + 1].tiletype = doorcollection.TwoTileStairs[random.Next(0, doorcollection.TwoTileStairs.Count)];
                                    tiles[wallstarts[SelectedWallOption].X + Advancement, wallstarts[SelectedWallOption].Y + 1].IsBlockedByStairsOrSimilar = true;
                                    tiles[wallstarts[SelectedWallOption].X + Advancement, wallstarts[SelectedWallOption].Y + 1].Rotation = 0;
                                }
                                else
                                {
                                    // Same layout for direction 2, one row above the wall, with
                                    // the stair at rotation 2.
                                    tiles[wallstarts[SelectedWallOption].X + Advancement + 1, wallstarts[SelectedWallOption].Y - 1].IsBlockedByStairsOrSimilar = true;
                                    tiles[wallstarts[SelectedWallOption].X + Advancement + 1, wallstarts[SelectedWallOption].Y - 1].tiletype = TileType.Count;
                                    tiles[wallstarts[SelectedWallOption].X + Advancement, wallstarts[SelectedWallOption].Y - 1].tiletype = doorcollection.TwoTileStairs[random.Next(0, doorcollection.TwoTileStairs.Count)];
                                    tiles[wallstarts[SelectedWallOption].X + Advancement, wallstarts[SelectedWallOption].Y - 1].Rotation = 2;
                                    tiles[wallstarts[SelectedWallOption].X + Advancement, wallstarts[SelectedWallOption].Y - 1].IsBlockedByStairsOrSimilar = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Side walls place the door at the run start plus the offset along Y, in
                        // the wall's own column.
                        tiles[wallstarts[SelectedWallOption].X, wallstarts[SelectedWallOption].Y + Advancement].tiletype = woodentype;

                        if (IsASingleDoor && selectedroom != null)
                        {
                            DoorLocations_Wall_Width.Add(new GalvoVio.Vector3Int(wallstarts[SelectedWallOption].Y + Advancement, directioninuse, 1));
                        }
                        else if (selectedroom != null)
                        {
                            DoorLocations_Wall_Width.Add(new GalvoVio.Vector3Int(wallstarts[SelectedWallOption].Y + Advancement, directioninuse, 2)); 
                        }

                        if (IsASingleDoor == false)
                        {

                            if (directioninuse == 1)
                            {
                                // The second half of the door sits one row above for direction 1
                                // and one row below for direction 3.
                                tiles[wallstarts[SelectedWallOption].X, wallstarts[SelectedWallOption].Y - 1 + Advancement].tiletype = TileType.Count;
                            }
                            else
                            {
                                tiles[wallstarts[SelectedWallOption].X, wallstarts[SelectedWallOption].Y + Advancement + 1].tiletype = TileType.Count;
                            }

                            // Stairs go in column X-1 for direction 1 and in column X+1 for
                            // direction 3; both tiles must be unflagged.
                            bool StairsBlocked = false;
                            if (directioninuse == 1)
                            {
                                StairsBlocked = tiles[wallstarts[SelectedWallOption].X - 1, wallstarts[SelectedWallOption].Y - 1 + Advancement].IsBlockedByStairsOrSimilar;
                                StairsBlocked |= tiles[wallstarts[SelectedWallOption].X - 1, wallstarts[SelectedWallOption].Y + Advancement].IsBlockedByStairsOrSimilar;
                            }
                            else
                            {
                                StairsBlocked = tiles[wallstarts[SelectedWallOption].X + 1, wallstarts[SelectedWallOption].Y + Advancement + 1].IsBlockedByStairsOrSimilar;
                                StairsBlocked |= tiles[wallstarts[SelectedWallOption].X + 1, wallstarts[SelectedWallOption].Y + Advancement].IsBlockedByStairsOrSimilar;
                            }

                            if (StairsBlocked == false && doorcollection.TwoTileStairs.Count > 0 && random.Next(0, 1) == 0)
                            {
                                if (directioninuse == 1)
                                {
                                    // Direction 1 stairs use rotation 1, and the direction 3
                                    // branch below uses rotation 3; both stair tiles are flagged
                                    // as blocked.
                                    tiles[wallstarts[SelectedWallOption].X - 1, wallstarts[SelectedWallOption].Y - 1 + Advancement].tiletype = TileType.Count;
                                    tiles[wallstarts[SelectedWallOption].X - 1, wallstarts[SelectedWallOption].Y - 1 + Advancement].IsBlockedByStairsOrSimilar = true;
                                    tiles[wallstarts[SelectedWallOption].X - 1, wallstarts[SelectedWallOption].Y + Advancement].tiletype = doorcollection.TwoTileStairs[random.Next(0, doorcollection.TwoTileStairs.Count)];
                                    tiles[wallstarts[SelectedWallOption].X - 1, wallstarts[SelectedWallOption].Y + Advancement].Rotation = 1;
                                    tiles[wallstarts[SelectedWallOption].X - 1, wallstarts[SelectedWallOption].Y + Advancement].IsBlockedByStairsOrSimilar = true;
                                }
                                else
                                {
                                    tiles[wallstarts[SelectedWallOption].X + 1, wallstarts[SelectedWallOption].Y + Advancement + 1].tiletype = TileType.Count;
                                    tiles[wallstarts[SelectedWallOption].X + 1, wallstarts[SelectedWallOption].Y + Advancement + 1].IsBlockedByStairsOrSimilar = true;
                                    tiles[wallstarts[SelectedWallOption].X + 1, wallstarts[SelectedWallOption].Y + Advancement].tiletype = doorcollection.TwoTileStairs[random.Next(0, doorcollection.TwoTileStairs.Count)];
                                    tiles[wallstarts[SelectedWallOption].X + 1, wallstarts[SelectedWallOption].Y + Advancement].Rotation = 3;
                                    tiles[wallstarts[SelectedWallOption].X + 1, wallstarts[SelectedWallOption].Y + Advancement].IsBlockedByStairsOrSimilar = true;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
