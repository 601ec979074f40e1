/*
 * Copies each cell's item into the saved tiles and then writes the whole grid through a new
 * SavedMapLevel. The floor, wall and rotation fields of each SavedMapTile are not touched here and
 * are saved as the caller left them.
 */
using DecksAndDungeons.GamePlay.MapStatus;

namespace DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving
{
    partial class SavedMapLevel
    {
        /// <summary>
        /// Saves the editor's map as Content/Maps/ + DungeditorManager.MapSaveName: each cell as
        /// painted, with the item on it and the item's event cycle.
        /// </summary>
        internal static void SaveMap(TileItem_Or_Effect[,] tileitems, SavedMapTile[,] AllTiles)
        {
            // tileitems must be at least as large as AllTiles in both dimensions, or the indexing
            // below throws. AllTiles is changed in place, so the caller's grid keeps the item
            // fields afterwards.
            for (int y = 0; y < AllTiles.GetLength(1); y++)
            {
                for (int x = 0; x < AllTiles.GetLength(0); x++)
                {
                    TileItem_Or_Effect item = tileitems[x, y];
                    // HasSpecial is rewritten for every cell, but SpecialTile and the event fields
                    // are only written when there is an item.
                    AllTiles[x, y].HasSpecial = item != null;
                    if (item != null)
                    {
                        AllTiles[x, y].SpecialTile = (int)item.itemtype;
                        if (item.eventcycle != null)
                        {
                            AllTiles[x, y].EventThisCycleCycle = item.eventcycle.ThisCycle;
                            AllTiles[x, y].EventFullCycle = item.eventcycle.FullCycle;
                        }
                    }
                }
            }
            new SavedMapLevel(AllTiles).Write("Content/Maps/" + DungeditorManager.MapSaveName);
        }
    }
}
