/*
 * Wraps a TileListRenderer built from the current dungeon style's style sets for one palette mode,
 * and forwards update, pick and draw calls to it.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.DungeonGen.Styles;

using DecksAndDungeons.Dungeditor.DrawShape.Buttons;
using DecksAndDungeons.DungeonGen.Styles.ByTower;
using GalvoVio;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.Dungeditor.DrawShape.TileSelection
{
    class TileSelectionManager
    {
        public bool IsFloor;

        TileListRenderer tilelist;
        public TileSelectionManager(TextButtonOptions showingthis)
        {

            // All three branches build the list the same way and differ only in IsFloor, which is
            // true only for Floors. The list is read from DungeditorManager.DungeonStyle at
            // construction, so a later style change is not reflected until a new manager is made.
            if (showingthis == TextButtonOptions.Floors)
            {
                IsFloor = true;
                tilelist = new TileListRenderer(TowerStyles.towerstyles[DungeditorManager.DungeonStyle].stylesets, showingthis);
            }
            else if(showingthis == TextButtonOptions.Walls)
            {
                IsFloor = false;
                tilelist = new TileListRenderer(TowerStyles.towerstyles[DungeditorManager.DungeonStyle].stylesets, showingthis);
            }
            else if(showingthis == TextButtonOptions.Decorations)
            {
                IsFloor = false;
                tilelist = new TileListRenderer(TowerStyles.towerstyles[DungeditorManager.DungeonStyle].stylesets, showingthis);
            }
        }

        public bool UpdateTileSelectionManager(float DeltaTime,Player player)
        {
            tilelist.UpdateTileListRenderer(DeltaTime);

            // Returns true on the frame CardCycle_Left is pressed, after the tiles have been
            // updated; otherwise it returns false.
            if(player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.CardCycle_Left])
            {
                return true;
            }

            return false;
        }
        public DungeonTiles.TileType GetSelectedTile(Vector2Int Location)
        {
            // Returns TileType.Count when no tile sits at the cell.
            return tilelist.GetSelectedTile(Location);
        }

        public void DrawTileSelectionManager()
        {
            tilelist.DrawTileListRenderer();
        }
    }
}
