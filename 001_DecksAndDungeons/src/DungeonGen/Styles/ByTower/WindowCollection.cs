using System.Collections.Generic;

namespace DecksAndDungeons.DungeonGen.Styles.ByTower
{
    /// <summary>
    /// The wall decorations of one window set. WindowsWithFloorTile are the pieces whose art
    /// reaches over the floor tile in front of the wall.
    /// </summary>
    class WindowCollection
    {
        public List<RotationalTileSet> JustWindows = new List<RotationalTileSet>();
        public List<RotationalTileSet> WindowsWithFloorTile = new List<RotationalTileSet>();
    }
}
