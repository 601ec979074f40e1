namespace DecksAndDungeons.DungeonGen.Styles
{
    /// <summary>
    /// The four pieces of one wall style: the main wall, the piece it alternates with along a run,
    /// and the outer and inner corners.
    /// </summary>
    class WallStyleSet
    {
        public DungeonTiles.TileType Wall;
        public DungeonTiles.TileType WallAlt;
        public DungeonTiles.TileType OuterCorner;
        public DungeonTiles.TileType InnerCorner;

        public WallStyleSet(DungeonTiles.TileType _Wall, DungeonTiles.TileType _WallAlt, DungeonTiles.TileType _OuterCorner, DungeonTiles.TileType _InnerCorner)
        {
            Wall = _Wall;
            WallAlt = _WallAlt;
            OuterCorner = _OuterCorner;
            InnerCorner = _InnerCorner;
        }
    }
}
