/*
 * Places items on the special tiles of a custom map and builds a dungeon room from a map file.
 * Both methods work through the static loader's loadedMap field. SetUpItemsOnSpecialMap reads
 * whatever map that field holds when it is called. GetRoom asks the loader to load the first
 * listed map file and then copies tiles from that same field.
 */
using DecksAndDungeons.DungeonGen;
using DecksAndDungeons.Items;
using GalvoVio;

namespace DecksAndDungeons.Dungeditor.CustomeMapLoaded{
    class CustomMapLoader
    {
        internal static void SetUpItemsOnSpecialMap(GamePlay.Items.ItemsManager itemsmanager)
        {
            int minx =0, maxx = 0, miny = 0, maxy = 0;
            // The four bounds are filled by ref. The loops below treat maxx and maxy as exclusive.
            DrawShape.SaveLoad.Loader.loadedMap.GetCroppedArray(ref minx, ref  maxx, ref  miny, ref maxy, true);
      
            for (int y = miny; y < maxy; y++)
            {
                for (int x = minx; x < maxx; x++)
                {
                    // Only tiles flagged HasSpecial are looked at, and each one's SpecialTile
                    // value is cast to an ItemType.
                    if (DrawShape.SaveLoad.Loader.loadedMap.savedmaptiles[x, y].HasSpecial)
                    {
                        GamePlay.MapStatus.TileItem_Or_Effect tileItem;
                        switch ((ItemType)DrawShape.SaveLoad.Loader.loadedMap.savedmaptiles[x, y].SpecialTile)
                        {
                            // These cases add no item, and neither does any ItemType not listed in
                            // this switch.
                            case ItemType.MouldImmunity:
                                break;
                            case ItemType.RogueExit:
                                break;
                            case ItemType.ElementalFire:
                                break;
                            case ItemType.FireGas:
                                break;
                            case ItemType.FloorMine:
                                break;
                            case ItemType.SwitchSpikes:
                                break;
                            case ItemType.Teleport:
                                break;
                            case ItemType.Switch:
                                break;
                            case ItemType.TimedSwitch:
                                break;
                            case ItemType.FloorDirectionalSlide:
                                break;
                            case ItemType.ExplodingBarrel:
                                break;
                            case ItemType.Turret:
                                break;
                            case ItemType.SwitchableFire:
                                break;
                            case ItemType.EnergyWell:
                                // Positions are shifted by minx and miny, so they are relative to
                                // the cropped area. For example, tile (12,7) with minx 10 and miny
                                // 5 becomes (2,2).
                                tileItem = ItemData.GetEnergyWell(Game1.Rnd, new Vector2Int(x - minx, y - miny));

                                itemsmanager.AddItem(tileItem, true);

                                break;
                            case ItemType.FloorSpikes:
                                // Spikes get their timing from the tile's own EventThisCycleCycle
                                // and EventFullCycle values.
                                tileItem = ItemData.GetSpikes(Game1.Rnd, new Vector2Int(x - minx, y - miny), DrawShape.SaveLoad.Loader.loadedMap.savedmaptiles[x, y].EventThisCycleCycle, DrawShape.SaveLoad.Loader.loadedMap.savedmaptiles[x, y].EventFullCycle);

                                itemsmanager.AddItem(tileItem, true);

                                break;
                            case ItemType.Barrel:
                                // A Barrel tile becomes an energy crate.
                                tileItem = ItemData.GetEnergyCrate(Game1.Rnd, new Vector2Int(x - minx, y - miny));

                                itemsmanager.AddItem(tileItem, true);
                                break;
                            case ItemType.WoodenCrateOne:
                                // A WoodenCrateOne tile becomes a health crate.
                                tileItem = ItemData.GetHealthCrate(Game1.Rnd, new Vector2Int(x - minx, y - miny));
                                itemsmanager.AddItem(tileItem, true);
                                break;
                            case ItemType.CoinCrate:
                                // The crate amount rises with the selected dungeon: 25 plus 25 per
                                // step. For example, SelectedDungeon 2 gives 25 + 50 = 75.
                                tileItem = ItemData.GetMollahCrate(Game1.Rnd, 25 + (int)GameFlags.SelectedDungeon * 25, new Vector2Int(x - minx, y - miny));

                                itemsmanager.AddItem(tileItem, true);
                                break;
                            case ItemType.CinderPit:
                                tileItem = ItemData.GetCinderPit(Game1.Rnd, new Vector2Int(x - minx, y - miny));

                                itemsmanager.AddItem(tileItem, true);
                                break;
                        }
                    }


                }
            }
        }


        /// <summary>
        /// Returns a new DunGenRoom whose tiles come from the first map file the loader lists.
        /// </summary>
        internal static DunGenRoom GetRoom()
        {
            DunGenRoom track = new DunGenRoom();

           

            // The path is "Content/Maps/" followed by the first FileNames entry, so FileNames
            // needs at least one entry here.
            DrawShape.SaveLoad.Loader.LoadLoadNewMap("Content/Maps/" + DrawShape.SaveLoad.Loader.FileNames[0]);

            // The room gets the copy that GetCopiedTiles returns from the loaded map.
            track.tiles = DrawShape.SaveLoad.Loader.loadedMap.GetCopiedTiles(true);

    
            return track;
        }
    }
}
