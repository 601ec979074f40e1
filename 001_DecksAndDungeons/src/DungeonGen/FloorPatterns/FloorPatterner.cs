/*
 * Repaints the floor tiles of a generated room with one randomly chosen pattern, working in place
 * on the tile array. SetFloorPattern stores the grid size in a static field shared by the helpers,
 * rolls 0 to 99 to pick a pattern, and calls one painter. The painters only write to tiles whose
 * IsFloor is true, switching them between the main floor type and the secondary grass type.
 * Non-floor tiles are only read, either as edges or to be skipped. Because Size is static, each
 * SetFloorPattern call overwrites the bounds that the helpers use.
 */
using System;
using System.Linq;

using GalvoVio;

using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay;



using DecksAndDungeons.GamePlay.MapStatus;

namespace DecksAndDungeons.DungeonGen.FloorPatterns
{
    class FloorPatterner
    {
        /// <summary>
        /// Grid size used by the helpers' bounds checks; it is set at the start of each
        /// SetFloorPattern call.
        /// </summary>
        static Vector2Int Size;

        enum FloorPatternType
        {
            WeirdOffsetSpiral,
            Spiral,
            OneTile,
            Edging,

            Count
        }

        static TileType MainFloorTile = TileType.Floor;
        static TileType SecondaryTile = TileType.Grass;

        internal static void SetFloorPattern(Random random, Vector2Int _Size, TileDescription[,] tiles)
        {
            Size = _Size;
            // Roll ranges: 0-44 is Spiral (45%), 45-64 is Edging, 65-71 is OneTile (7%), 72-82 is
            // WeirdOffsetSpiral (11%), and 83-99 is Edging again, so Edging gets 20 + 17 = 37%.
            int Which = random.Next(0, 100);
            FloorPatternType floorpattern = FloorPatternType.OneTile;
            if (Which < 45)
            {
                floorpattern = FloorPatternType.Spiral;
            }
            else if (Which < 65)
            {
                floorpattern = FloorPatternType.Edging;
            }
            else if (Which < 72)
            {
                floorpattern = FloorPatternType.OneTile;
            }
            else if (Which < 83)
            {
                floorpattern = FloorPatternType.WeirdOffsetSpiral;
            }
            else
            {
                floorpattern = FloorPatternType.Edging;
            }

            if (floorpattern == FloorPatternType.WeirdOffsetSpiral)
            {
                DoOffsetCenterSPiral(random, tiles);
            }

            if (floorpattern == FloorPatternType.Spiral)
            {
                DoCenterSpiral(random,tiles);
            }

            // OneTile repaints only half the time; the other half leaves the floor as it came in.
            if (floorpattern == FloorPatternType.OneTile && random.Next(0,2) == 0)
            {
                DoWholeFloorWithThis(tiles, SecondaryTile);
            }
            if (floorpattern == FloorPatternType.Edging)
            {
                DoEdge(tiles, SecondaryTile);
            }
        }

        /// <summary>
        /// Sets every floor tile to the given type and leaves non-floor tiles alone.
        /// </summary>
        static private void DoWholeFloorWithThis(TileDescription[,] tiles, TileType tiletype)
        {
            for (int i = 0; i < tiles.GetLength(0); i++)
            {
                for (int j = 0; j < tiles.GetLength(1); j++)
                {
                    if (tiles[i, j].IsFloor == true)
                    {
                        tiles[i, j].tiletype = tiletype;
                    }
                }
            }
        }

        /// <summary>
        /// For each non-floor tile, paints the floor tiles in the 3x3 block around it, which gives
        /// a one-tile band of the given type beside every wall.
        /// </summary>
        static private void DoEdge(TileDescription[,] tiles, TileType tiletype)
        {
            for (int i = 0; i < tiles.GetLength(0); i++)
            {
                for (int j = 0; j < tiles.GetLength(1); j++)
                {
                    if (tiles[i, j].IsFloor == false)
                    {
                        AddSquare(new Vector2Int(i, j), tiletype, 1, 1, tiles);
                    }
                }
            }
        }

        static private void DoCenterSpiral(Random random, TileDescription[,] tiles)
        {
            // The random sizes are rolled and then overwritten with 5. The rolls still advance the
            // generator, so taking them out would change every later roll that uses this Random.
            int Xtiles = random.Next(0, Size.X / 2);
            int Ytiles = random.Next(0, Size.Y / 2);
            Xtiles = 5;
            Ytiles = 5;
            // With both sizes at 5 there are 5 passes, i = 0 to 4, and each pass paints a block
            // one tile smaller than the last.
            int Count = Math.Max(Xtiles, Ytiles);
            for (int i = 0; i < Count; i++)
            {
                TileType ThisTiletype = SecondaryTile;
                bool NoFloor = false;
                // Even passes use the main floor and odd passes the secondary tile; an odd pass is
                // skipped with 1 chance in 4, which leaves the previous pass's tile showing in
                // that ring.
                if (i % 2 == 0)
                {
                    ThisTiletype = MainFloorTile;
                } 
                else if (random.Next(0,4) == 0)
                {
                    NoFloor = true;
                }

                if (NoFloor == false)
                {
                    // Each pass paints a block at each of the four corners. With i = 0 and Origin
                    // (1, 1), AddOffsetSquare covers -4..5 on both axes, clipped to 0..5, and
                    // later passes overwrite a smaller block inside it.
                    AddOffsetSquare(new Vector2Int(1, 1), ThisTiletype, Xtiles - i, Ytiles - i, tiles);
                    AddOffsetSquare(new Vector2Int(Size.X - 1, 1), ThisTiletype, Xtiles - i, Ytiles - i, tiles);
                    AddOffsetSquare(new Vector2Int(1, Size.Y - 1), ThisTiletype, Xtiles - i, Ytiles - i, tiles);
                    AddOffsetSquare(Size - new Vector2Int(1, 1), ThisTiletype, Xtiles - i, Ytiles - i, tiles);
                }
            }
        }
        /// <summary>
        /// Same as the center spiral, but no pass is ever skipped, so the rings strictly alternate
        /// main, secondary, main, secondary, main from the outside in.
        /// </summary>
        static private void DoOffsetCenterSPiral(Random random, TileDescription[,] tiles)
        {
            int Xtiles = random.Next(0, Size.X / 2);
            int Ytiles = random.Next(0, Size.Y / 2);
            Xtiles = 5;
            Ytiles = 5;
            int Count = Math.Max(Xtiles, Ytiles);
            for (int i = 0; i < Count; i++)
            {
                TileType ThisTiletype = SecondaryTile;
                if (i % 2 == 0)
                {
                    ThisTiletype = MainFloorTile;
                } 

                AddOffsetSquare(new Vector2Int(1, 1), ThisTiletype, Xtiles - i, Ytiles - i, tiles);
                AddOffsetSquare(new Vector2Int(Size.X - 1, 1), ThisTiletype, Xtiles - i, Ytiles - i, tiles);
                AddOffsetSquare(new Vector2Int(1, Size.Y - 1), ThisTiletype, Xtiles - i, Ytiles - i, tiles);
                AddOffsetSquare(Size - new Vector2Int(1, 1), ThisTiletype, Xtiles - i, Ytiles - i, tiles);
            }
        }

        /// <summary>
        /// Paints an inclusive block from Origin minus Width to Origin plus Width or Height, so
        /// Width 1 and Height 1 give a 3x3 block; the vertical range also starts at Origin.Y minus
        /// Width. Tiles outside Size or not floor are skipped.
        /// </summary>
        static private void AddSquare(Vector2Int Origin, TileType NewTileType, int Width, int Height, TileDescription[,] tiles)
        {
            for (int i = Origin.X - Width; i < Origin.X + Width + 1; i++)
            {
                for (int j = Origin.Y - Width; j < Origin.Y + Height + 1; j++)
                {
                    if (i >= 0 && j >= 0 && i < Size.X && j < Size.Y && tiles[i, j].IsFloor == true)
                    {
                        tiles[i, j].tiletype = NewTileType;
                    }
                }
            }
        }
        /// <summary>
        /// Like AddSquare, but the upper bounds are exclusive, so a width w covers 2w cells per
        /// axis instead of 2w + 1. The bounds come from the static Size, not from the array's
        /// length.
        /// </summary>
        static private void AddOffsetSquare(Vector2Int Origin, TileType NewTileType, int Width, int Height, TileDescription[,] tiles)
        {
            for (int i = Origin.X - Width; i < Origin.X + Width; i++)
            {
                for (int j = Origin.Y - Width; j < Origin.Y + Height; j++)
                {
                    if (i >= 0 && j >= 0 && i < Size.X && j < Size.Y && tiles[i, j].IsFloor == true)
                    {
                        tiles[i, j].tiletype = NewTileType;
                    }
                }
            }
        }
    }
}
