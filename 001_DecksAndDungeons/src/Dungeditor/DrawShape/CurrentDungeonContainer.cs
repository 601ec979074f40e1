using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving;
using DecksAndDungeons.DungeonGen;
using DecksAndDungeons.DungeonGen.Styles;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.Items;
using GalvoVio;

namespace DecksAndDungeons.Dungeditor.DrawShape
{
    /// <summary>
    /// The map being drawn in the editor: a saved cell per tile (floor flag, plain tile kind,
    /// rotation), the item placed on each cell, and the renderers that show the cells in the chosen
    /// style of the tower, as a generated room would look.
    /// </summary>
    class CurrentDungeonContainer
    {
        internal static Vector2Int MapSize = new Vector2Int(24, 16);

        public SavedMapTile[,] AllTiles;
        public TileItem_Or_Effect[,] tileitems;
        DungeonTileRenderer[,] renderers;

        public CurrentDungeonContainer()
        {
            AllTiles = new SavedMapTile[MapSize.X, MapSize.Y];
            for (int x = 0; x < MapSize.X; x++)
            {
                for (int y = 0; y < MapSize.Y; y++)
                {
                    AllTiles[x, y] = new SavedMapTile();
                    AllTiles[x, y].tiletype = TileType.Count;
                }
            }
            tileitems = new TileItem_Or_Effect[MapSize.X, MapSize.Y];
            renderers = new DungeonTileRenderer[MapSize.X, MapSize.Y];
        }

        /// <summary>
        /// Takes the cells and items of a loaded map; cells outside the editor's map are left out.
        /// </summary>
        public void SetUp(SavedMapLevel loadedmap)
        {
            for (int x = 0; x < MapSize.X && x < loadedmap.savedmaptiles.GetLength(0); x++)
            {
                for (int y = 0; y < MapSize.Y && y < loadedmap.savedmaptiles.GetLength(1); y++)
                {
                    SavedMapTile saved = loadedmap.savedmaptiles[x, y];
                    AllTiles[x, y].IsFloor = saved.IsFloor;
                    AllTiles[x, y].tiletype = saved.tiletype;
                    AllTiles[x, y].Rotation = saved.Rotation;
                    tileitems[x, y] = null;
                    if (saved.HasSpecial)
                    {
                        tileitems[x, y] = new TileItem_Or_Effect(new Vector2Int(x, y), (ItemType)saved.SpecialTile);
                        if ((ItemType)saved.SpecialTile == ItemType.FloorSpikes)
                        {
                            tileitems[x, y].CreateEventCycle(saved.EventFullCycle, saved.EventThisCycleCycle);
                        }
                    }
                }
            }
            Restyle();
        }

        /// <summary>
        /// Paints a cell. The editor's map markers and spikes place an item on the cell instead.
        /// </summary>
        public void SetTile(TileType tiletype, Vector2Int Location, int Rotation, bool IsFloor)
        {
            if (tiletype == TileType.Count || !InMap(Location))
            {
                return;
            }
            ItemType item = GetMarkerItem(tiletype);
            if (item != ItemType.Count)
            {
                tileitems[Location.X, Location.Y] = new TileItem_Or_Effect(Location, item);
                if (item == ItemType.FloorSpikes)
                {
                    tileitems[Location.X, Location.Y].CreateEventCycle(3, 0);
                }
                return;
            }
            AllTiles[Location.X, Location.Y].tiletype = tiletype;
            AllTiles[Location.X, Location.Y].Rotation = Rotation;
            AllTiles[Location.X, Location.Y].IsFloor = IsFloor;
            Restyle();
        }

        /// <summary>
        /// Clears the item on a cell, and the cell itself unless only the item is asked for.
        /// </summary>
        public void UnSetTile(Vector2Int Location, bool OnlyTheItem)
        {
            if (!InMap(Location))
            {
                return;
            }
            tileitems[Location.X, Location.Y] = null;
            if (!OnlyTheItem)
            {
                AllTiles[Location.X, Location.Y].tiletype = TileType.Count;
                AllTiles[Location.X, Location.Y].IsFloor = false;
                AllTiles[Location.X, Location.Y].Rotation = 0;
                Restyle();
            }
        }

        /// <summary>
        /// Takes a painted cell's kind and floor flag as the brush; an empty cell leaves the brush.
        /// </summary>
        public void PickTile(Vector2Int Location, ref TileType tiletype, ref bool IsFloor)
        {
            if (InMap(Location) && AllTiles[Location.X, Location.Y].tiletype != TileType.Count)
            {
                tiletype = AllTiles[Location.X, Location.Y].tiletype;
                IsFloor = AllTiles[Location.X, Location.Y].IsFloor;
            }
        }

        /// <summary>
        /// Shows the map in the tower's next style, back to the first after the last.
        /// </summary>
        public void ChangeStyle()
        {
            DungeditorManager.DungeonSubStyle++;
            if (DungeditorManager.DungeonSubStyle >= TowerStyles.towerstyles[DungeditorManager.DungeonStyle].stylesets.Count)
            {
                DungeditorManager.DungeonSubStyle = 0;
            }
            Restyle();
        }

        public void UpdateCurrentDungeonContainer(float DeltaTime)
        {
            for (int x = 0; x < MapSize.X; x++)
            {
                for (int y = 0; y < MapSize.Y; y++)
                {
                    if (renderers[x, y] != null)
                    {
                        renderers[x, y].UpdateDungeonTileRenderer(DeltaTime);
                    }
                    if (tileitems[x, y] != null)
                    {
                        tileitems[x, y].UpdateTileItem_Or_Effect(DeltaTime);
                    }
                }
            }
        }

        public void DrawCurrentDungeonContainer()
        {
            for (int y = 0; y < MapSize.Y; y++)
            {
                for (int x = 0; x < MapSize.X; x++)
                {
                    if (renderers[x, y] != null)
                    {
                        renderers[x, y].DrawDungeonTileRenderer();
                    }
                }
            }
            for (int y = 0; y < MapSize.Y; y++)
            {
                for (int x = 0; x < MapSize.X; x++)
                {
                    if (tileitems[x, y] != null)
                    {
                        tileitems[x, y].DrawTileItem_Or_Effect();
                    }
                }
            }
        }

        bool InMap(Vector2Int Location)
        {
            return Location != null && Location.X >= 0 && Location.Y >= 0 && Location.X < MapSize.X && Location.Y < MapSize.Y;
        }

        /// <summary>
        /// The plain floors and walls painted are shown as the chosen style's pieces.
        /// </summary>
        void Restyle()
        {
            if (TowerStyles.towerstyles == null)
            {
                TowerStyles.CreateDungeonStyles();
            }
            TileDescription[,] tiles = new TileDescription[MapSize.X, MapSize.Y];
            for (int x = 0; x < MapSize.X; x++)
            {
                for (int y = 0; y < MapSize.Y; y++)
                {
                    tiles[x, y] = new TileDescription(AllTiles[x, y]);
                }
            }
            DunGenStyles.ApplyStyle(ref tiles, 0, DungeonGen.Styles.ByTower.DoorCollectionType.Count, TowerStyles.towerstyles[DungeditorManager.DungeonStyle].stylesets[DungeditorManager.DungeonSubStyle], false);
            for (int x = 0; x < MapSize.X; x++)
            {
                for (int y = 0; y < MapSize.Y; y++)
                {
                    renderers[x, y] = null;
                    if (tiles[x, y].tiletype != TileType.Count)
                    {
                        renderers[x, y] = new DungeonTileRenderer(new Vector2Int(x, y), tiles[x, y].tiletype, -1, tiles[x, y].Rotation);
                    }
                }
            }
        }

        /// <summary>
        /// The item a map marker stands for, as the custom map loader reads it back; Count for a
        /// plain tile.
        /// </summary>
        static ItemType GetMarkerItem(TileType tiletype)
        {
            switch (tiletype)
            {
                case TileType.Map_Stamina:
                    return ItemType.Barrel;
                case TileType.Map_HP:
                    return ItemType.WoodenCrateOne;
                case TileType.Map_EnergyWell:
                    return ItemType.EnergyWell;
                case TileType.Map_CoinCrate:
                    return ItemType.CoinCrate;
                case TileType.Map_FloorMine:
                    return ItemType.FloorMine;
                case TileType.Map_Teleporter:
                    return ItemType.Teleport;
                case TileType.Map_FireGas:
                    return ItemType.FireGas;
                case TileType.Map_PermaFire:
                    return ItemType.SwitchableFire;
                case TileType.Map_CinderPit:
                    return ItemType.CinderPit;
                case TileType.DungeonFiveBGSpikes:
                    return ItemType.FloorSpikes;
                default:
                    return ItemType.Count;
            }
        }
    }
}
