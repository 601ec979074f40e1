using System.Collections.Generic;
using DecksAndDungeons.DungeonTiles;

namespace DecksAndDungeons.DungeonGen.Styles.ByTower
{
    /// <summary>
    /// The doors of one door set: one-tile doors, two-tile doors, and the two-tile stairs that may
    /// go just inside a two-tile door.
    /// </summary>
    class DoorCollection
    {
        public List<TileType> OneTileDoors;
        public List<TileType> TwoTileDoors;
        public List<TileType> TwoTileStairs;

        public DoorCollection(TileType[] _OneTileDoors, TileType[] _TwoTileDoors, TileType[] _TwoTileStairs)
        {
            OneTileDoors = new List<TileType>(_OneTileDoors);
            TwoTileDoors = new List<TileType>(_TwoTileDoors);
            TwoTileStairs = new List<TileType>(_TwoTileStairs);
        }
    }
}
