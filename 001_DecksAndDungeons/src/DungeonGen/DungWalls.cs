/*
 * Outlines floor regions with wall pieces in one pass over a tile grid. Each floor cell writes
 * straight walls, outer corners and inner corners into non-floor neighbours on its lower-index
 * sides. Each non-floor cell looks back at its own lower-index neighbours to become the wall on
 * the far sides of a floor. Every piece gets a Rotation from 0 to 3, and a later write in the scan
 * replaces an earlier one on the same cell.
 */
using GalvoVio;
using DecksAndDungeons.DungeonTiles;

namespace DecksAndDungeons.DungeonGen
{
    class DungWalls 
    {
        /// <summary>
        /// The first index is named y and runs over GetLength(0); the second is named x and runs
        /// over GetLength(1). Floor cells read neighbours at ±1 without bounds checks, so every
        /// floor cell must sit at least one cell in from every edge, or the lookup throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static void AddWalls(TileDescription[,] tiles)
        {
            for (int y = 0; y < tiles.GetLength(0); y++)
            {
                for (int x = 0; x < tiles.GetLength(1); x++)
                {
                    if (tiles[y, x].IsFloor)
                    {
                        // N EDGE
                        if (tiles[y - 1, x].IsFloor == false)
                        {
                            // The default is a straight wall with rotation 3. A floor diagonal on
                            // either side turns it into an inner corner, and the x − 1 check runs
                            // last, so it decides the rotation when both diagonals are floor.
                            tiles[y - 1, x].tiletype = TileType.DungeonOne_Wall;
                            tiles[y - 1, x].Rotation = 3;
                            if (tiles[y - 1, x + 1].IsFloor)
                            {
                                tiles[y - 1, x].tiletype = TileType.DungeonOne_InnerCornerWall;
                                tiles[y - 1, x].Rotation = 3;
                            }
                            if (tiles[y - 1, x - 1].IsFloor)
                            {
                                tiles[y - 1, x].tiletype = TileType.DungeonOne_InnerCornerWall;
                                tiles[y - 1, x].Rotation = 2;
                            }
                        }
                        // corner WALLS
                        if (tiles[y - 1, x - 1].IsFloor == false && tiles[y - 1, x].IsFloor == false && tiles[y, x - 1].IsFloor == false)
                        {
                            // An outer corner is placed only when the diagonal and both orthogonal
                            // cells leading to it are all non-floor.
                            tiles[y - 1, x - 1].tiletype = TileType.DungeonOne_CornerWall;
                            tiles[y - 1, x - 1].Rotation = 0;
                        }
                        // W EDGE
                        if (tiles[y, x - 1].IsFloor == false)
                        {
                            // The cell at [y + 1, x − 1] becomes an outer corner when it and [y +
                            // 1, x] are both non-floor. If [y + 1, x − 1] is floor instead, this
                            // wall becomes an inner corner, and a floor at [y − 1, x − 1] then
                            // overrides that with rotation 0.
                            tiles[y, x - 1].tiletype = TileType.DungeonOne_Wall;
                            tiles[y, x - 1].Rotation = 0;
                            if (tiles[y + 1, x - 1].IsFloor == false && tiles[y + 1, x].IsFloor == false)
                            {
                                tiles[y + 1, x - 1].tiletype = TileType.DungeonOne_CornerWall;
                                tiles[y + 1, x - 1].Rotation = 1;
                            }
                            else if (tiles[y + 1, x - 1].IsFloor == true)
                            {
                                tiles[y, x - 1].tiletype = TileType.DungeonOne_InnerCornerWall;
                                tiles[y, x - 1].Rotation = 3;
                            }
                            if (tiles[y - 1, x - 1].IsFloor == true)
                            {
                                tiles[y, x - 1].tiletype = TileType.DungeonOne_InnerCornerWall;
                                tiles[y, x - 1].Rotation = 0;
                            }
                        }
                    }
                    else
                    {
                        // This branch checks bounds because non-floor cells can lie on the array's
                        // edges.
                        if (y > 0)
                        if (tiles[y - 1, x].IsFloor)
                        {
                            // A floor at y − 1 makes this cell the wall on the y + 1 side of that
                            // floor. A floor at x − 1 as well upgrades it to an inner corner.
                            tiles[y, x].tiletype = TileType.DungeonOne_Wall;
                            tiles[y, x].Rotation = 1;
                            if (tiles[y, x - 1].IsFloor)
                            {
                                tiles[y, x].tiletype = TileType.DungeonOne_InnerCornerWall;
                                tiles[y, x].Rotation = 1;
                            }
                        }
                        if (y > 0 && x > 0 && tiles[y - 1, x - 1].IsFloor && tiles[y, x - 1].IsFloor == false && tiles[y - 1, x].IsFloor == false)
                        {
                            // Only the diagonal is floor here, so this cell is the outer corner
                            // beyond it.
                            tiles[y, x].tiletype = TileType.DungeonOne_CornerWall;
                            tiles[y, x].Rotation = 2;
                        }
                        else if (x > 0 && tiles[y, x - 1].IsFloor)
                        {
                            // A floor at x − 1 makes this the wall on that floor's x + 1 side. A
                            // floor at y − 1 as well upgrades it to an inner corner.
                            tiles[y, x].tiletype = TileType.DungeonOne_Wall;
                            tiles[y, x].Rotation = 2;
                            if (y > 0 && tiles[y - 1, x].IsFloor)
                            {
                                tiles[y, x].tiletype = TileType.DungeonOne_InnerCornerWall;
                                tiles[y, x].Rotation = 1;
                            }
                        }
                        // This is checked after the other tests, so a floor at [y + 1, x − 1] with
                        // non-floor at [y + 1, x] and [y, x − 1] replaces whatever was set with a
                        // rotation-3 corner.
                        if (x > 0 && y < tiles.GetLength(0) - 1 && tiles[y + 1, x - 1].IsFloor && tiles[y + 1, x].IsFloor == false && tiles[y, x - 1].IsFloor == false)
                        {
                            tiles[y, x].tiletype = TileType.DungeonOne_CornerWall;
                            tiles[y, x].Rotation = 3;
                        }
                    }
                }
            }
        }
    }
}
