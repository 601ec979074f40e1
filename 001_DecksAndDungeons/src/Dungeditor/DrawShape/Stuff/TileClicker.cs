using GalvoVio;
using GalvoVio.Input;

using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.Dungeditor.DrawShape.TileSelection;

namespace DecksAndDungeons.Dungeditor.DrawShape.Stuff
{
    /// <summary>
    /// Follows the pointer over the tile grid, showing the brush there, and reports a tap on a
    /// tile.
    /// </summary>
    class TileClicker
    {
        public Vector2Int SelectedLocation;

        /// <summary>
        /// Null while no brush is chosen.
        /// </summary>
        DungeonTileRenderer preview;

        public TileClicker()
        {
            SelectedLocation = new Vector2Int(0, 0);
        }

        /// <summary>
        /// True on the frame a tap is released over a tile. UsingTouchTap means a button took the
        /// tap. While the tile picker is open only a tap on one of its tiles counts.
        /// </summary>
        public bool UpdateTileClicker(Player player, bool UsingTouchTap, TileSelectionManager tileselectionmanager, float DeltaTime)
        {
            bool Tapped = player.player.touchinput.ReleaseTapArray[0].X >= 0;
            SelectedLocation = TileMath.GetScreenSPaceToTileLocation(Tapped ? player.player.touchinput.ReleaseTapArray[0] : MouseStatus.MousePosition);

            if (preview != null)
            {
                preview.tileloc = new Vector2Int(SelectedLocation);
                preview.vLocation = TileMath.GetTileToWorldSpace(SelectedLocation);
                preview.UpdateDungeonTileRenderer(DeltaTime);
            }

            if (!Tapped || UsingTouchTap)
            {
                return false;
            }
            return tileselectionmanager == null || tileselectionmanager.GetSelectedTile(SelectedLocation) != TileType.Count;
        }

        /// <summary>
        /// Rotation is in quarter turns. Only kinds TileData draws (those before the map markers)
        /// show; a marker or Count shows no brush.
        /// </summary>
        public void SetPreview(TileType tiletype, int Rotation)
        {
            preview = null;
            if (tiletype < TileType.Map_Stamina)
            {
                preview = new DungeonTileRenderer(SelectedLocation, tiletype, -1, Rotation);
            }
        }

        public void DrawTileClicker()
        {
            if (preview != null)
            {
                preview.DrawDungeonTileRenderer(AssetContainer.pointspritebatch, 0.5f);
            }
        }
    }
}
