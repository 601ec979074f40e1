/*
 * Static helpers that convert between world positions and tile coordinates on a 32-unit grid,
 * where vertical distances are stretched by Galvovio.ScreenRatioUpwardsMultiplier.Y. The class
 * also holds the current map's bounds. SetMapLimits must run before the bounds checks and
 * play-space getters, because they all read its static fields, which otherwise stay at zero. Top
 * and Bottom are stored unscaled and scaled on read, while Left and Right are returned as stored.
 */
using DecksAndDungeons;
using Microsoft.Xna.Framework;
using GalvoVio;
namespace DecksAndDungeons.GamePlay
{
    class TileMath
    {
        internal static Vector2Int TopLeft;
        internal static Vector2Int WidthAndHeight;
        internal static Vector2Int BottomRight;
        static float Left;
        static float Right;
        static float Top;
        static float Bottom;
        /// <summary>
        /// HalfTileSize is a separate literal, not derived from TileSize, so the two must be
        /// changed together.
        /// </summary>
        internal static float TileSize = 32;
        internal static float HalfTileSize = 16;
        public static Vector2Int GetWorldSpaceToTile(Vector2 Location)
        {
            // Shifting by half a tile puts the cell boundaries midway between the tile origins
            // given by GetTileToWorldSpace. For example, X = 40 becomes 56 / 32 = 1.75, which lies
            // inside tile 1's span.
            Location.X += HalfTileSize;
            Location.Y += HalfTileSize * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            return new Vector2Int(Location.X / TileSize, Location.Y / (TileSize * Galvovio.ScreenRatioUpwardsMultiplier.Y));
        }
        /// <summary>
        /// Bounds are half-open: TopLeft is inside the area, and BottomRight is the first column
        /// and row outside it.
        /// </summary>
        internal static bool ThisIsInThePlayArea(GalvoVio.Vector2Int location)
        {
            if (location.X < TopLeft.X)
            {
                return false;
            }
            if (location.Y < TopLeft.Y)
            {
                return false;
            }
            if (location.X >= BottomRight.X)
            {
                return false;
            }
            if (location.Y >= BottomRight.Y)
            {
                return false;
            }
            return true;
        }
        internal static Vector2Int GetScreenSPaceToTileLocation(Vector2 ScreenLocation)
        {
            ScreenLocation = RenderMath.TranslateScreenSpaceToWorldSpace(ScreenLocation);
            return GetWorldSpaceToTile(ScreenLocation);
        }
        internal static Vector2 GetTileToWorldSpace(GalvoVio.Vector2Int Location)
        {
            return new Vector2((float)Location.X * TileSize, (float)Location.Y * TileSize * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y);
        }
        /// <summary>
        /// Uses the scaled top and bottom getters, so the centre's Y is in the same stretched space
        /// as GetTileToWorldSpace.
        /// </summary>
        internal static Vector2 GetPlayCenter()
        {
            float PlayWidth = GetPlaySpaceRight() - GetPlaySpaceLeft();
            float CenterX = PlayWidth * 0.5f + GetPlaySpaceLeft();
            float PlayhEIGTH = GetPlaySpaceBottom() - GetPlaySpaceTop();
            PlayhEIGTH *= 0.5f;
            PlayhEIGTH += GetPlaySpaceTop();
            return new Vector2(CenterX, PlayhEIGTH);
        }
        /// <summary>
        /// For TopLeft.X = 2 and width 10, BottomRight.X is 12, Left = 1 * 32 + 16 = 48 and Right =
        /// 11 * 32 + 16 = 368. Left and Right are therefore the outer edges of tiles 2 and 11, the
        /// first and last columns inside the area.
        /// </summary>
        public static void SetMapLimits(GalvoVio.Vector2Int _TopLeft, GalvoVio.Vector2Int _WidthAndHeight)
        {
            TopLeft = new GalvoVio.Vector2Int(_TopLeft);
            BottomRight = TopLeft + _WidthAndHeight;
            WidthAndHeight = new GalvoVio.Vector2Int(_WidthAndHeight);
            SetPlaySpaceLeft((((TopLeft.X - 1) * TileSize) + HalfTileSize));
            SetPlaySpaceTop((((TopLeft.Y - 1) * TileSize) + HalfTileSize));
            SetPlaySpaceRight(((TopLeft.X + WidthAndHeight.X - 1) * TileSize + HalfTileSize));
            SetPlaySpaceBottom(((TopLeft.Y + WidthAndHeight.Y - 1) * TileSize + HalfTileSize));
        }
        internal static void SetPlaySpaceLeft(float _Left)
        {
            Left = _Left;
        }
        internal static void SetPlaySpaceTop(float _Top)
        {
            Top = _Top;
        }
        internal static void SetPlaySpaceRight(float _Right)
        {
            Right = _Right;
        }
        internal static void SetPlaySpaceBottom(float _Bottom)
        {
            Bottom = _Bottom;
        }
        internal static float GetPlaySpaceLeft()
        {
            return Left;
        }
        internal static float GetPlaySpaceTop()
        {
            return Top * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
        }
        internal static bool GetisInPlaySpace(int X,int Y)
        {
            return ThisIsInThePlayArea(new Vector2Int(X, Y));
        }
        internal static float GetPlaySpaceRight()
        {
            return Right;
        }
        internal static float GetPlaySpaceBottom()
        {
            return Bottom * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
        }
    }
}
