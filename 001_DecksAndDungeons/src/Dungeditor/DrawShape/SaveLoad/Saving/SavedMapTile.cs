using DecksAndDungeons.DungeonTiles;

namespace DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving
{
    /// <summary>
    /// One cell of a map saved by the editor, as a generated room takes it back.
    /// </summary>
    class SavedMapTile
    {
        public bool IsFloor;
        public TileType tiletype;
        public int Rotation;
    }
}
