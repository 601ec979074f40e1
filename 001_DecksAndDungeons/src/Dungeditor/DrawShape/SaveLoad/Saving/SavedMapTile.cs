using DecksAndDungeons.DungeonTiles;

namespace DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving
{
    /// <summary>
    /// One cell of a map saved by the editor, as a generated room takes it back. tiletype Count
    /// marks an empty cell. A special tile is an item (SpecialTile holds its ItemType) with the
    /// event cycle that spikes use.
    /// </summary>
    class SavedMapTile
    {
        public bool IsFloor;
        public TileType tiletype = TileType.Count;
        public int Rotation;

        public bool HasSpecial;
        public int SpecialTile;
        public int EventThisCycleCycle;
        public int EventFullCycle;
    }
}
