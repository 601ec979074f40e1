using System.Collections.Generic;

using Microsoft.Xna.Framework;

using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Dungeditor.DrawShape.TileSelection.SimpleTileSelectionManager;

namespace DecksAndDungeons.Dungeditor.DrawShape.Buttons
{
    /// <summary>
    /// The painting screen's buttons: one per TextButtonOptions down the left, and the simple tile
    /// column (with Save) down the right.
    /// </summary>
    class TileButtonManager
    {
        List<TextButton> buttons;
        SimpleTileSelector simpletileselector;

        public TileButtonManager()
        {
            simpletileselector = new SimpleTileSelector();

            // Same order as TextButtonOptions, as the update casts each index to it.
            buttons = new List<TextButton>();
            buttons.Add(new TextButton("Style", 190));
            buttons.Add(new TextButton("Sub Style", 190));
            buttons.Add(new TextButton("Special Tiles", 190));
            buttons.Add(new TextButton("Floors", 190));
            buttons.Add(new TextButton("Walls", 190));
            buttons.Add(new TextButton("Decorations", 190));

            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].vLocation = new Vector2(64, 160 + (i * 45));
            }
        }

        /// <summary>
        /// Returns the option pressed, or Count. UsingTouchTap is true when a button took the
        /// tap, newtiletype is the simple column's pick (Count for none) and CheckStyleCount is
        /// true when Save was pressed.
        /// </summary>
        public TextButtonOptions UpdateTileButtonManager(Player player, float DeltaTime, out bool UsingTouchTap, out TileType newtiletype, out bool CheckStyleCount)
        {
            UsingTouchTap = false;
            newtiletype = simpletileselector.UpdateSimpleTileSelector(player, DeltaTime, ref UsingTouchTap, out CheckStyleCount);

            TextButtonOptions pressed = TextButtonOptions.Count;
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].UpdateTextButton(player, Vector2.Zero, DeltaTime))
                {
                    UsingTouchTap = true;
                    pressed = (TextButtonOptions)i;
                }
            }
            return pressed;
        }

        public void DrawTileButtonManager()
        {
            simpletileselector.DrawSimpleTileSelector();
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawTextButton(Vector2.Zero);
            }
        }
    }
}
