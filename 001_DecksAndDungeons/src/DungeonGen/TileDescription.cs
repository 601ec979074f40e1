/*
 * Describes one generated map tile: whether it is floor, its type and rotation on two layers, a
 * forced variant (-1 by default) and a stairs-blocking flag.
 */
using DecksAndDungeons.DungeonTiles;


namespace DecksAndDungeons.DungeonGen
{
    internal class TileDescription
    {
        public int Rotation;
        public int LayerTwoRotation = 0;
        public bool _IsFloor;
        public bool IsFloor
        {
            get { return _IsFloor; }
            set { _IsFloor = value; }
        }
        public TileType tiletype = TileType.Count;
        public TileType tiletypeLayer2 = TileType.Count;
        public int ForcedVariant = -1;

        public bool IsBlockedByStairsOrSimilar;

        /// <summary>
        /// Copies only floor, type and rotation, so the layer-two fields and ForcedVariant keep
        /// their defaults.
        /// </summary>
        public TileDescription(DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving.SavedMapTile savedmaptile)
        {
            IsFloor = savedmaptile.IsFloor;
            tiletype = savedmaptile.tiletype;
            Rotation = savedmaptile.Rotation;
        }

        /// <summary>
        /// Only a floor tile gets TileType.Floor, while a non-floor tile keeps the default
        /// TileType.Count.
        /// </summary>
        public TileDescription(bool _IsFloor)
        {
            IsFloor = _IsFloor;
            if (IsFloor)
            {
                tiletype = TileType.Floor;
            }
        }
    }

}
