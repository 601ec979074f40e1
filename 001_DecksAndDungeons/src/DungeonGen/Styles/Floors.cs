/*
 * Groups a main and a secondary floor tile type into one style set, set once through the
 * constructor.
 */
namespace DecksAndDungeons.DungeonGen.Styles
{
    class Floors
    {

    }

    class FloorStyleSet
    {
        public DungeonTiles.TileType FloorMain;
        public DungeonTiles.TileType FloorSub;

        /// <summary>
        /// Stores both tile types exactly as given, with no checks.
        /// </summary>
        public FloorStyleSet(DungeonTiles.TileType _FloorMain, DungeonTiles.TileType _FloorSub)
        {
            FloorMain = _FloorMain;
            FloorSub = _FloorSub;
        }
    }
}
