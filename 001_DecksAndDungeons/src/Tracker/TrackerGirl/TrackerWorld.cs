/*
 * Builds and runs a fixed outdoor scene made of a 30 by 12 grid of ground tiles, a list of tree
 * tiles and one house tile. The constructor lays out a grass field with edge pieces inside a
 * border of plain edge grass, then places 32 trees around it and the house inside it. Update and
 * draw both go through the grid first, then the trees, then the house, in that order.
 * MoveBlockDown shifts the field's rows and most tree rows together. At 0 they sit at the rows
 * given below.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay.Dungeon;
using System.Collections.Generic;
using GalvoVio;

namespace DecksAndDungeons.Tracker.TrackerGirl
{
    class TrackerWorld
    {
        /// <summary>
        /// Indexed as [column, row]. The constructor fills every cell, so the update and draw loops
        /// never meet an empty entry.
        /// </summary>
        DungeonTileRenderer[,] dungeontiles;

        List<DungeonTileRenderer> Trees;
        DungeonTileRenderer building;

        public TrackerWorld()
        {
            int MoveBlockDown = 0;

            // Columns left of this one are all edge grass. Column 6 holds the field's left edge
            // pieces.
            int HouseLeftX = 6;
            dungeontiles = new DungeonTileRenderer[30, 12];
            for (int i = 0; i < dungeontiles.GetLength(0); i++)
            {
                for (int j = 0; j < dungeontiles.GetLength(1); j++)
                {
                    if (i < HouseLeftX)
                    {
                        dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), TileType.EdgeGrass, -1, 0);
                    }
                    else if (j < 5 + MoveBlockDown)
                    {
                        // Rows 0 to 4 of the field columns are edge grass above the field.
                        dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), TileType.EdgeGrass, -1, 0);
                    }
                    else if (j == 5 + MoveBlockDown)
                    {
                        // Row 5 is the top edge, with the corner piece at column 6.
                        if (i == HouseLeftX)
                        {
                            dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), TileType.EdgeGrassTopCorner, -1, 0);
                        }
                        else
                        {
                            dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), TileType.EdgeGrassTop, -1, 0);
                        }
                    }
                    else
                    {
                        // Rows 6 to 11 first get a left edge at column 6 and grass elsewhere. Rows
                        // 10 and 11 are then replaced below, which leaves grass in rows 6 to 9
                        // from column 7 to 29, with no right edge piece.
                        if (i == HouseLeftX)
                        {
                            dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), TileType.EdgeGrassLeft, -1, 0);
                        }
                        else
                        {
                            dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), TileType.Grass, -1, 0);
                        }

                        //Bottom all the way
                        if (j == 10 + MoveBlockDown)
                        {
                            // Row 10 is overwritten as the bottom edge, with the bottom corner at
                            // column 6.
                            if (i == HouseLeftX)
                            {
                                dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), TileType.EdgeGrassBottomCorner, -1, 0);
                            }
                            else
                            {
                                dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), TileType.EdgeGrassBottom, -1, 0);
                            }
                        }
                        else if (j > 10 + MoveBlockDown)
                        {
                            // Row 11 goes back to edge grass across the whole width, including
                            // column 6.
                            dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), TileType.EdgeGrass, -1, 0);
                        }
                    }
                }
            }

            //forests on each corner

            //Left
            Trees = new List<DungeonTileRenderer>();
            // Left group: columns 3 and 5 at rows 2, 4, 6 and 8, which makes eight trees.
            Trees.Add(new DungeonTileRenderer(new Vector2Int(5, 2 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(3, 2 + MoveBlockDown), TileType.EdgeTree, -1, 0));

            Trees.Add(new DungeonTileRenderer(new Vector2Int(5, 4 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(3, 4 + MoveBlockDown), TileType.EdgeTree, -1, 0));

            Trees.Add(new DungeonTileRenderer(new Vector2Int(5, 6 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(3, 6 + MoveBlockDown), TileType.EdgeTree, -1, 0));

            Trees.Add(new DungeonTileRenderer(new Vector2Int(5, 8 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(3, 8 + MoveBlockDown), TileType.EdgeTree, -1, 0));

            //right
            Trees.Add(new DungeonTileRenderer(new Vector2Int(20, 2 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            // Right group: columns 20 and 22 at rows 2 and 4, which makes four trees.
            Trees.Add(new DungeonTileRenderer(new Vector2Int(22, 2 + MoveBlockDown), TileType.EdgeTree, -1, 0));

            Trees.Add(new DungeonTileRenderer(new Vector2Int(20, 4 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(22, 4 + MoveBlockDown), TileType.EdgeTree, -1, 0));

            //bottom

            for (int i = 0; i < 10; i++)
            {
                // Row 12 minus 1 gives ten trees along row 11 at columns 3, 5, and so on up to 21.
                // This row does not use MoveBlockDown.
                int YVar = 0;
                YVar = 1;
                Trees.Add(new DungeonTileRenderer(new Vector2Int(3 + i * 2, 12 - YVar), TileType.EdgeTree, -1, 0));
            }

            //Top
            Trees.Add(new DungeonTileRenderer(new Vector2Int(7, 2 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            // Top group: ten trees in rows 2 and 4 between columns 7 and 18. Row 2 uses columns 7,
            // 9, 11, 14 and 16; row 4 uses 7, 9, 11, 16 and 18.
            Trees.Add(new DungeonTileRenderer(new Vector2Int(9, 2 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(11, 2 + MoveBlockDown), TileType.EdgeTree, -1, 0));


            Trees.Add(new DungeonTileRenderer(new Vector2Int(14, 2 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(16, 2 + MoveBlockDown), TileType.EdgeTree, -1, 0));

            Trees.Add(new DungeonTileRenderer(new Vector2Int(7, 4 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(9, 4 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(11, 4 + MoveBlockDown), TileType.EdgeTree, -1, 0));


            Trees.Add(new DungeonTileRenderer(new Vector2Int(16, 4 + MoveBlockDown), TileType.EdgeTree, -1, 0));
            Trees.Add(new DungeonTileRenderer(new Vector2Int(18, 4 + MoveBlockDown), TileType.EdgeTree, -1, 0));


            // The house sits at column 15, row 7, which is inside the grass rows 6 to 9.
            building = new DungeonTileRenderer(new Vector2Int(15, 7 + MoveBlockDown), TileType.TrackerHouse, -1, 0);
        }

        public void UpdateTrackerWorld(float DeltaTime)
        {
            for (int i = 0; i < dungeontiles.GetLength(0); i++)
            {
                for (int j = 0; j < dungeontiles.GetLength(1); j++)
                {
                    dungeontiles[i, j].UpdateDungeonTileRenderer(DeltaTime);
                }
            }

            for (int i = 0; i < Trees.Count; i++)
            {
                Trees[i].UpdateDungeonTileRenderer(DeltaTime);
            }


            // The house is updated after the trees, and it is drawn after them too.
            building.UpdateDungeonTileRenderer(DeltaTime);
        }

        public void DrawTrackerWorld()
        {
            for (int i = 0; i < dungeontiles.GetLength(0); i++)
            {
                for (int j = 0; j < dungeontiles.GetLength(1); j++)
                {
                    dungeontiles[i, j].DrawDungeonTileRenderer();
                }
            }

            for (int i = 0; i < Trees.Count; i++)
            {
                Trees[i].DrawDungeonTileRenderer();
            }

            building.DrawDungeonTileRenderer();
        }
    }
}
