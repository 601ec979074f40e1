/*
 * Turns regularly spaced wall tiles of a generated room into windows, in place. ArrangeWindows
 * builds the window collections on first use, picks one tile set at random from the JustWindows
 * and WindowsWithFloorTile lists of the given type, and picks column and row spacings of 2 to 4. A
 * DungeonOne_Wall tile facing 0 or 2 gets a window when its X is a multiple of gapx; a wall with
 * any other rotation gets one when its Y is a multiple of gapy.
 * TileData.DoesThisWindwoReplaceAWall decides, per window type, whether the window replaces the
 * wall tile or is laid on the second layer over it.
 */
using System;
using System.Linq;

using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.DungeonGen.Styles.ByTower;

namespace DecksAndDungeons.DungeonGen.LayoutHelpers
{
    class DungWindows
    {
        internal static void ArrangeWindows(Random random, TileDescription[,] tiles, WindowCollectionType windowtype)
        {
            if (WindowCollections.windowcollections == null)
            {
                WindowCollections.CreateWindowCollections();
            }

            // With both lists empty there is nothing to place, and the tiles are left as they are.
            if (WindowCollections.windowcollections[(int)windowtype].JustWindows.Count + WindowCollections.windowcollections[(int)windowtype].WindowsWithFloorTile.Count == 0)
            {
                return;
            }

            // Next(2, 5) yields 2, 3 or 4.
            int gapx = random.Next(2, 5);
            int gapy = random.Next(2, 5);

            // Half the time both axes use the X spacing.
            if (random.Next(0, 2) == 0)
            {
                gapy = gapx;
            }

            RotationalTileSet tileset;

            // Both lists share one index: values below JustWindows.Count pick from JustWindows,
            // and the remainder indexes WindowsWithFloorTile. With 3 plain sets and 2 floor sets,
            // a roll of 4 maps to WindowsWithFloorTile[1].
            int usethisone = random.Next(0, WindowCollections.windowcollections[(int)windowtype].JustWindows.Count + WindowCollections.windowcollections[(int)windowtype].WindowsWithFloorTile.Count);

            if (WindowCollections.windowcollections[(int)windowtype].JustWindows.Count > 0 && usethisone < WindowCollections.windowcollections[(int)windowtype].JustWindows.Count)
            {
                tileset = WindowCollections.windowcollections[(int)windowtype].JustWindows[usethisone];
            }
            else
            {
                usethisone -= WindowCollections.windowcollections[(int)windowtype].JustWindows.Count;
                tileset = WindowCollections.windowcollections[(int)windowtype].WindowsWithFloorTile[usethisone];
            }
            for (int i = 0; i < tiles.GetLength(0); i++)
            {
                for (int j = 0; j < tiles.GetLength(1); j++)
                {
                    // Only non-floor tiles that are still the plain wall type are considered;
                    // tiles already turned into another type are skipped.
                    if (tiles[i, j].IsFloor == false)
                    {
                        if (tiles[i, j].tiletype == TileType.DungeonOne_Wall)
                        {
                            if (tiles[i, j].Rotation == 0 || tiles[i, j].Rotation == 2)
                            {
                                // i % gapx == 0 selects every gapx-th column counting from 0; gapx
                                // 3 gives columns 0, 3, 6 and so on.
                                if (i % gapx == 0)
                                {
                                    // A replacing window takes the wall's own tile slot; otherwise
                                    // the wall stays and the window goes on layer two with the
                                    // wall's rotation.
                                    if (TileData.DoesThisWindwoReplaceAWall(tileset.VerticalDown))
                                    {
                                        tiles[i, j].tiletype = tileset.VerticalDown;
                                        tiles[i, j].Rotation = tiles[i, j].Rotation;
                                    }
                                    else
                                    {
                                        tiles[i, j].tiletypeLayer2 = tileset.VerticalDown;
                                        tiles[i, j].LayerTwoRotation = tiles[i, j].Rotation;
                                    }

                                    // For rotating sets the placement is redone by facing:
                                    // rotation 0 walls get VerticalDown and rotation 2 walls get
                                    // VerticalUp, both drawn at rotation 0.
                                    if (tileset.UsesRotation)
                                    {
                                        if (tiles[i, j].Rotation == 0)
                                        {
                                            if (TileData.DoesThisWindwoReplaceAWall(tileset.VerticalDown))
                                            {
                                                tiles[i, j].tiletype = tileset.VerticalDown;
                                                tiles[i, j].Rotation = 0;
                                            }
                                            else
                                            {
                                                tiles[i, j].tiletypeLayer2 = tileset.VerticalDown;
                                                tiles[i, j].LayerTwoRotation = 0;
                                            }
                                        }
                                        else if (tiles[i, j].Rotation == 2)
                                        {
                                            if (TileData.DoesThisWindwoReplaceAWall(tileset.VerticalUp))
                                            {
                                                tiles[i, j].tiletype = tileset.VerticalUp;
                                                tiles[i, j].Rotation = 0;
                                            }
                                            else
                                            {
                                                tiles[i, j].tiletypeLayer2 = tileset.VerticalUp;
                                                tiles[i, j].LayerTwoRotation = 0;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Walls of any other rotation use every gapy-th row instead.
                                if (j % gapy == 0)
                                {
                                    if (TileData.DoesThisWindwoReplaceAWall(tileset.Horizontal))
                                    {
                                        tiles[i, j].tiletype = tileset.Horizontal;
                                        tiles[i, j].Rotation = tiles[i, j].Rotation;
                                    }
                                    else
                                    {
                                        tiles[i, j].tiletypeLayer2 = tileset.Horizontal;
                                        tiles[i, j].LayerTwoRotation = tiles[i, j].Rotation;
                                    }
                                    // For rotating sets, rotation 1 walls are redrawn at rotation
                                    // 2 and rotation 3 walls at rotation 0, using the same
                                    // Horizontal tile; other rotations keep the first placement.
                                    if (tileset.UsesRotation)
                                    {
                                        if (tiles[i, j].Rotation == 1)
                                        {
                                            if (TileData.DoesThisWindwoReplaceAWall(tileset.Horizontal))
                                            {
                                                tiles[i, j].tiletype = tileset.Horizontal;
                                                tiles[i, j].Rotation = 2;
                                            }
                                            else
                                            {
                                                tiles[i, j].tiletypeLayer2 = tileset.Horizontal;
                                                tiles[i, j].LayerTwoRotation = 2;
                                            }
                                        }
                                        else if (tiles[i, j].Rotation == 3)
                                        {
                                            if (TileData.DoesThisWindwoReplaceAWall(tileset.Horizontal))
                                            {
                                                tiles[i, j].tiletype = tileset.Horizontal;
                                                tiles[i, j].Rotation = 0;
                                            }
                                            else
                                            {
                                                tiles[i, j].tiletypeLayer2 = tileset.Horizontal;
                                                tiles[i, j].LayerTwoRotation = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
