/*
 * Lets the player tap a tile to pick the item on it and shows a SelectedItemInfo panel for that
 * item, along with a close button. Each update first passes input to the current panel, if there
 * is one. Then, on a released tap, it converts the screen position to a tile and, if that tile
 * holds an item, replaces the panel with a new one. The update's return value comes from the close
 * button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.GenericUI;

using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.MapStatus;

namespace DecksAndDungeons.Dungeditor.SpecialTileInfo
{
    class SpecialTileInfoManager
    {
        SelectedItemInfo selectediteminfo;
        /// <summary>
        /// The item the current panel edits; it is set together with selectediteminfo and passed
        /// back to the panel on every update.
        /// </summary>
        TileItem_Or_Effect SelectedItem;

        CloseButton close;
        public SpecialTileInfoManager()
        {
            close = new CloseButton();
        }

        public void SelectedSpecialTile()
        {
        }

        public bool UpdateSpecialTileInfo(Player player, float DeltaTime, TileItem_Or_Effect[,] tileitems)
        {
            if (selectediteminfo != null)
            {
                selectediteminfo.UpdateSelectedItemInfo(DeltaTime, player, SelectedItem);
            }

            // A first release entry with X of zero or more is treated as a finished tap; a
            // negative X means no tap this frame.
            if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
            {
                GalvoVio.Vector2Int Location = TileMath.GetScreenSPaceToTileLocation(player.player.touchinput.ReleaseTapArray[0]);

                // The lower checks use > 0, so tiles in row 0 and column 0 are never selected,
                // while the upper checks keep indices inside the array.
                if (Location.X > 0 && Location.X < tileitems.GetLength(0) && Location.Y > 0 && Location.Y < tileitems.GetLength(1))
                {
                    if (tileitems[Location.X, Location.Y] != null)
                    {
                        SelectedItem = tileitems[Location.X, Location.Y];
                        // A new panel is built on every tap on an item, even the same one, so its
                        // buttons start again from the item's current values.
                        selectediteminfo = new SelectedItemInfo(SelectedItem);
                    }
                }
            }

            // The close button's result is handed back to the caller to act on.
            return close.UpdateCloseButton(Vector2.Zero, player);
        }

        public void DrawSpecialTileInfo()
        {
            if (selectediteminfo != null)
            {
                selectediteminfo.DrawSelectedItemInfo();
            }
            close.DrawCloseButton(Vector2.Zero);
        }

    }
}
