using DecksAndDungeons.DungeonTiles;

namespace DecksAndDungeons.DungeonGen.Styles.ByTower
{
    /// <summary>
    /// A wall decoration. Sets that use rotation have their own piece for each facing: VerticalDown
    /// on a top wall, VerticalUp on a bottom wall and Horizontal on the side walls. A single piece
    /// is used on every wall, turned with it.
    /// </summary>
    class RotationalTileSet
    {
        public TileType Horizontal;
        public TileType VerticalUp;
        public TileType VerticalDown;
        public bool UsesRotation;

        public RotationalTileSet(TileType _Horizontal, TileType _VerticalUp, TileType _VerticalDown)
        {
            Horizontal = _Horizontal;
            VerticalUp = _VerticalUp;
            VerticalDown = _VerticalDown;
            UsesRotation = true;
        }

        public RotationalTileSet(TileType OnePiece)
        {
            Horizontal = OnePiece;
            VerticalUp = OnePiece;
            VerticalDown = OnePiece;
            UsesRotation = false;
        }
    }
}
