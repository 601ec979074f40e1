/*
 * Keeps the list of items placed on the map and runs them each frame and each turn. An item's
 * update or turn start can report that the item is finished. The manager then drops it from this
 * list and from CurrentMapStatus at its ParentLocation. It also answers tile queries for energy
 * wells and active spikes, and removes pots and crates above a lift. Drawing walks the list in
 * insertion order.
 */
using DecksAndDungeons.Items;
using GalvoVio;
using System.Collections.Generic;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace DecksAndDungeons.GamePlay.Items.OnMap
{
    internal class ItemsOnMapManager
    {
        List<MapStatus.TileItem_Or_Effect> itemstorender;

        public ItemsOnMapManager()
        {
            itemstorender = new List<MapStatus.TileItem_Or_Effect>();
        }

        public void AddItem(MapStatus.TileItem_Or_Effect item)
        {
            itemstorender.Add(item);
        }

        public void RemoveAbove_ForLift(Vector2Int Locat)
        {
            // Loops run backwards so RemoveAt doesn't shift entries not yet visited. This one
            // removes pots and crates in the same column above the tile: for (4,5), a crate at
            // (4,2) goes, while ones at (4,5) or (3,2) stay.
            for (int x = itemstorender.Count - 1; x > -1; x--)
            {
                if (itemstorender[x].ParentLocation.X == Locat.X &&
                    itemstorender[x].ParentLocation.Y < Locat.Y &&
                    itemstorender[x].IsPotOrCrate())
                {
                    CurrentMapStatus.RemoveItemOrEffect(itemstorender[x].ParentLocation, itemstorender[x]);
                    itemstorender.RemoveAt(x);
                }
            }
        }

        public bool GetIsEnergyWell(Vector2Int MonsterLocation)
        {
            for (int x = itemstorender.Count - 1; x > -1; x--)
            {             
                // Entries with a null renderer never match, so only rendered items count.
                if(MonsterLocation.CompareMatches(itemstorender[x].ParentLocation) &&
                     itemstorender[x].itemrenderer != null &&
                     itemstorender[x].itemrenderer.itemtype == ItemType.EnergyWell)
                {
                    return true;
                }
            }
            return false;
        }
        public int GetSpikeDamage(Vector2Int MonsterLocation)
        {
            for (int x = itemstorender.Count - 1; x > -1; x--)
            {
                // Returns 1 however many matching spike entries share the tile, and 0 unless their
                // event cycle reports the spikes out.
                if (MonsterLocation.CompareMatches(itemstorender[x].ParentLocation) &&
                     itemstorender[x].itemrenderer != null &&
                     itemstorender[x].itemrenderer.itemtype == ItemType.FloorSpikes &&
                     itemstorender[x].eventcycle != null &&
                     itemstorender[x].eventcycle.SpikesAreOut
                    )
                {
                    return 1;
                }
            }

            return 0;
        }
        public void PreHeroStartTurn()
        {
            for (int x = itemstorender.Count - 1; x > -1; x--)
            {
                // StartTurn's second argument marks the pre-move pass; a true result means the
                // item is done, so it is removed.
                if (itemstorender[x].StartTurn(false, true))
                {
                    CurrentMapStatus.RemoveItemOrEffect(itemstorender[x].ParentLocation, itemstorender[x]);
                    itemstorender.RemoveAt(x);
                }
            }
        }
        public void StartTurn(bool IsEnemyTurn)
        {
            for (int x = itemstorender.Count - 1; x > -1; x--)
            {
                if (itemstorender[x].StartTurn(IsEnemyTurn, false))
                {
                    CurrentMapStatus.RemoveItemOrEffect(itemstorender[x].ParentLocation, itemstorender[x]);
                    itemstorender.RemoveAt(x);
                }
            }
        }

        public void UpdateItemsOnMapManager(float DeltaTime)
        {
            for (int x = itemstorender.Count-1; x > -1; x--)
            {
                // A true result from the per-frame update removes the item from both this list and
                // CurrentMapStatus.
                if (itemstorender[x].UpdateTileItem_Or_Effect(DeltaTime))
                {
                    CurrentMapStatus.RemoveItemOrEffect(itemstorender[x].ParentLocation, itemstorender[x]);
                    itemstorender.RemoveAt(x);
                }
            }
        }

        public void DrawItemsOnMapManager()
        {
            for (int x = 0; x < itemstorender.Count; x++)
            {
                itemstorender[x].DrawTileItem_Or_Effect();
            }
        }
    }
}
