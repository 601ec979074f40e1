/*
 * Maps each tile type to collision data. GetCollisionSize returns a collision box size for a
 * TileType and, for some types, moves the caller's location through the ref parameter so the box
 * lines up with the drawn texture. IsBlocking reports which types block. Both methods are static
 * and use no shared state, and the shift to Location stays with the caller after the call.
 */
using Microsoft.Xna.Framework;

using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.DungeonTiles
{
    partial class TileData
    {
        static TileInfo[] tileinfo;

        /// <summary>
        /// Gets the collided size of a tile type, and also modifies the location to be center off the tile texture
        /// (For some tiles).
        /// </summary>
        internal static Vector2 GetCollisionSize(TileType tiletype, ref Vector2 Location)
        {
            // Each case either leaves Location alone or subtracts offsets from it. Horizontal
            // offsets are applied as plain values. Vertical offsets are multiplied by
            // ScreenRatioUpwardsMultiplier.Y, so they scale with the screen's vertical ratio. The
            // returned Vector2 holds the box's X and Y extents.
            switch (tiletype)
            {
                case TileType.EdgeTree:
                    Location.X -= TileMath.HalfTileSize;
                    Location.Y -= TileMath.HalfTileSize * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(32, 32);
                // Five building cases (House, AuctionHouse, MonsterPen, GarrettHouse and
                // TrackerHouse) shift Location the same way. With HalfTileSize h, X drops by 3h
                // and Y drops by 3h times the vertical multiplier. Only the returned sizes differ
                // between them.
                case TileType.House:
                    Location.X -= TileMath.HalfTileSize * 3;
                    Location.Y -= TileMath.HalfTileSize * 3 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(48, 55);
                case TileType.AuctionHouse:
                    Location.X -= TileMath.HalfTileSize * 3;
                    Location.Y -= TileMath.HalfTileSize * 3 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(48, 55);
                case TileType.MonsterPen:
                    Location.X -= TileMath.HalfTileSize * 3;
                    Location.Y -= TileMath.HalfTileSize * 3 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(56, 50);
                case TileType.GarrettHouse:
                    Location.X -= TileMath.HalfTileSize * 3;
                    Location.Y -= TileMath.HalfTileSize * 3 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(48, 55);
                case TileType.TrackerHouse:
                    Location.X -= TileMath.HalfTileSize * 3;
                    Location.Y -= TileMath.HalfTileSize * 3 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(54, 55);
                case TileType.Tree:
                    Location.X -= TileMath.HalfTileSize;
                    Location.Y -= 15 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(20, 16);
                // HesheeStatue shifts X by a fixed 5 and leaves Y unchanged.
                case TileType.HesheeStatue:
                    Location.X -= 5;
                    return new Vector2(18, 8);
                case TileType.DangerSign:
                    Location.X -= 2;
                    Location.Y -= 3 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(21, 5);
                // Bush and Stump return a size without touching Location, and so do
                // DesertRock_OverWorld and DungeonExteriorSnowTreeStump further down.
                case TileType.Bush:
                    return new Vector2(12, 6);
                case TileType.Stump:
                    return new Vector2(12, 4);
                case TileType.CorruptedTree:
                    Location.X -= TileMath.HalfTileSize;
                    Location.Y -= 2*GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(20, 6);
                case TileType.BrokenBridge_TopHalf:
                    Location.X -= TileMath.HalfTileSize;
                    // Subtracting a negative multiple moves Location the other way. Here Y
                    // increases by 4 times the vertical multiplier instead of decreasing.
                    Location.Y -= -4*GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(48, 28);
                case TileType.SmallTree_OverWorld:
                    Location.X -= TileMath.HalfTileSize;
                    return new Vector2(22, 7);
                case TileType.TallDarkTree_OverWorld:
                    Location.X -= TileMath.HalfTileSize;
                    // The same sign trick applies here: Y increases by 3 times the multiplier.
                    Location.Y -= -3 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(24, 7);
                case TileType.DesertRock_OverWorld:
                    return new Vector2(32, 16);
                case TileType.DungeonExteriorSnowTreeStump:
                    return new Vector2(12, 4);
                case TileType.DungeonExteriorSnowEdgeTree:
                    Location.X -= TileMath.HalfTileSize;
                    Location.Y -= 2 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    return new Vector2(24, 10);
                // Any type not listed gets a 32 by 32 box and no shift, the same size EdgeTree
                // uses.
                default:
                    return new Vector2(32, 32);
            }
        }
        /// <summary>
        /// Only House, MonsterPen and EdgeTree return true. AuctionHouse, GarrettHouse,
        /// TrackerHouse, Tree and every other type return false, even though GetCollisionSize gives
        /// them a box.
        /// </summary>
        internal static bool IsBlocking(TileType tiletype)
        {
            switch (tiletype)
            {
                case TileType.House:
                case TileType.MonsterPen:
                case TileType.EdgeTree:
                    return true;
                default:
                    return false;

            }
        }
    }
}
