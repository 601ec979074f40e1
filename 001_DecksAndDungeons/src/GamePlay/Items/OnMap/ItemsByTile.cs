/*
 * Holds a list of ItemRenderer objects for one tile. Its update and draw methods have empty
 * bodies, so calling them does nothing.
 */
using GalvoVio;
using System.Collections.Generic;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace DecksAndDungeons.GamePlay.Items.OnMap
{
    internal class ItemsByTile
    {
        List<ItemRenderer> itemsOnThisTile;
        Vector2Int ThisTileLocation;

        public ItemsByTile()
        {
            itemsOnThisTile = new List<ItemRenderer>();
        }

        public void UpdateItemsByTile()
        {

        }
        public void DrawItemsByTile()
        {

        }
    }
}
