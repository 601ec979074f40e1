/*
 * Runs the tile-painting screen of the dungeon editor. Each update moves the editor camera first
 * and then sends input to exactly one mode: an open special-tile settings panel, an open tile
 * selection panel, or the main painting view with its buttons. A panel takes all input until it
 * reports it is done; it is then set to null and painting resumes. In painting mode, buttons pick
 * the paint tile or open panels, a right-mouse release removes a tile, left shift cycles the
 * rotation, and a tile click either places the current tile or, with left Alt held, copies the
 * tile under the cursor.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using DecksAndDungeons.Dungeditor.DrawShape;
using GalvoVio.Input;
using DecksAndDungeons.Dungeditor.DrawShape.Stuff;
using DecksAndDungeons.Dungeditor.DrawShape.Buttons;
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving;
using DecksAndDungeons.Dungeditor.DrawShape.TileSelection;
using DecksAndDungeons.DungeonTiles;

using static GalvoVio.Input.MouseStatus;
using static GalvoVio.Input.PC_KeyState;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad;
using DecksAndDungeons.Dungeditor.SpecialTileInfo;

namespace DecksAndDungeons
{
    class DrawDungeonManager
    {
        TileClicker tileclicker;

        CurrentDungeonContainer currentdungeoncontainer;
        EditorCamera editorcamera;

        WorldSizeMask worldsizemask;

        /// <summary>
        /// Rotation index kept in 0..3 and passed to both SetTile and the preview.
        /// </summary>
        int PaintRotation;

        TileButtonManager tilebuttonmanager;

        TileSelectionManager tileselectionmanager;

        /// <summary>
        /// Passed to SetTile along with the paint tile. A button pick sets it true only for Floor
        /// and Grass; otherwise it comes from the selection panel or from an Alt pick.
        /// </summary>
        bool IsFloor;

        /// <summary>
        /// Static, so it is shared across instances; TileType.Count acts as "no tile chosen" and is
        /// reset in the constructor.
        /// </summary>
        internal static TileType PaintingWithThis;

        ScreenHeading screenheading;

        SpecialTileInfoManager specialtileinfo;

        /// <summary>
        /// With LoadExisitingMap true, the map named by DungeditorManager.MapSaveName is read from
        /// Content/Maps and handed to the dungeon container.
        /// </summary>
        public DrawDungeonManager(bool LoadExisitingMap)
        {
            PaintingWithThis = TileType.Count;

            tileclicker = new TileClicker();
            currentdungeoncontainer = new CurrentDungeonContainer();

            tilebuttonmanager = new TileButtonManager();

            worldsizemask = new WorldSizeMask();
            editorcamera = new EditorCamera(CurrentDungeonContainer.MapSize);


            // The heading text is fixed here, so it shows MapSaveName as it was when this manager
            // was built.
            screenheading = new ScreenHeading("Map Name: " + DungeditorManager.MapSaveName, 1024 / 4, false);

            if (LoadExisitingMap == true)
            {
                Loader.LoadLoadNewMap("Content/Maps/" + DungeditorManager.MapSaveName);
                currentdungeoncontainer.SetUp(Loader.loadedMap);
            }
        }

        public void UpdateDrawDungeonManager(Player player, float DeltaTime)
        {
            editorcamera.UpdateEditorCamera(player, DeltaTime);
            // Only the button manager's out value overwrites this, so in selection-panel mode the
            // tile clicker always receives false.
            bool UsingTouchTap = false;

            if (specialtileinfo != null)
            {
                // When the settings panel returns true it is closed, and painting input is handled
                // from the next frame on.
                if (specialtileinfo.UpdateSpecialTileInfo(player, DeltaTime, currentdungeoncontainer.tileitems) == true)
                {
                    specialtileinfo = null;
                }
                //Update for specialtileinfo 
                return;
            }
            else if (tileselectionmanager != null)
            {
                // A panel that closes itself leaves the paint tile unchanged.
                if (tileselectionmanager.UpdateTileSelectionManager(DeltaTime, player) == true)
                {
                    tileselectionmanager = null;
                    return;
                }


                // The clicker gets the selection panel, so a click picks a tile from the panel: it
                // sets the paint tile and floor flag, closes the panel and refreshes the preview
                // with the current rotation.
                if (tileclicker.UpdateTileClicker(player, UsingTouchTap, tileselectionmanager, DeltaTime) == true)
                {
                    PaintingWithThis = tileselectionmanager.GetSelectedTile(tileclicker.SelectedLocation);
                    IsFloor = tileselectionmanager.IsFloor;
                    tileselectionmanager = null;

                    tileclicker.SetPreview(PaintingWithThis, PaintRotation);
                }
                return;
            }

            TextButtonOptions textbuttonpressed = tilebuttonmanager.UpdateTileButtonManager(player, DeltaTime, out UsingTouchTap, out TileType newtiletype, out bool CheckStyleCount);

            if (CheckStyleCount == true)
            {
                SavedMapLevel.SaveMap(currentdungeoncontainer.tileitems, currentdungeoncontainer.AllTiles);
            }

            // Opening a panel returns early, so the same input never also reaches the tile clicker
            // this frame.
            if (textbuttonpressed == TextButtonOptions.SpecialTileSettings)
            {
                specialtileinfo = new SpecialTileInfoManager();
                return;
            }
            else if (textbuttonpressed == TextButtonOptions.Floors || textbuttonpressed == TextButtonOptions.Walls || textbuttonpressed == TextButtonOptions.Decorations)
            {
                tileselectionmanager = new TileSelectionManager(textbuttonpressed);
                return;
            }
            else if (textbuttonpressed == TextButtonOptions.Style)
            {
                // Changing the style does not return, so right-click, rotation and tile clicks are
                // still handled this frame.
                currentdungeoncontainer.ChangeStyle();
            }
            else if (newtiletype != TileType.Count)
            {
                PaintingWithThis = newtiletype;

                if (PaintingWithThis == TileType.Floor || PaintingWithThis == TileType.Grass)
                {
                    IsFloor = true;
                }
                else
                {
                    IsFloor = false;
                }

                tileclicker.SetPreview(PaintingWithThis, PaintRotation);
            }

            // The left Alt state is passed to UnSetTile. Rotation is checked only when no right
            // release happened this frame.
            if (RMouseReleased == true)
            {
                currentdungeoncontainer.UnSetTile(tileclicker.SelectedLocation, LeftAlt_Held);
            }
            else if((PC_KeyState.LShift_Released == true))
            {
                PaintRotation++;
                // For example, rotation 3 plus 1 gives 4, which wraps back to 0.
                if (PaintRotation > 3) { PaintRotation = 0; }
                tileclicker.SetPreview(PaintingWithThis, PaintRotation);
            }

            // Passing null makes the clicker act on the map rather than on a selection panel.
            if (tileclicker.UpdateTileClicker(player, UsingTouchTap, null, DeltaTime) == true)
            {
                if (LeftAlt_Held == true)
                {
                    // An Alt-click writes the clicked tile's type and floor flag back through the
                    // ref parameters instead of painting.
                    currentdungeoncontainer.PickTile(tileclicker.SelectedLocation, ref PaintingWithThis, ref IsFloor);
                }
                else
                {
                    currentdungeoncontainer.SetTile(PaintingWithThis, tileclicker.SelectedLocation, PaintRotation, IsFloor);
                }
            }

            // Only painting mode reaches this; both panel modes return before the container
            // updates.
            currentdungeoncontainer.UpdateCurrentDungeonContainer(DeltaTime);
        }

        /// <summary>
        /// The world size mask is drawn first in every mode. The map is not drawn while the tile
        /// selection panel is open, and the buttons and heading appear only in painting mode.
        /// </summary>
        public void DrawDrawDungeonManager()
        {
            worldsizemask.DrawWorldSizeMask();

            if (specialtileinfo != null)
            {
                currentdungeoncontainer.DrawCurrentDungeonContainer();
                specialtileinfo.DrawSpecialTileInfo();
                tileclicker.DrawTileClicker();
            }
            else if (tileselectionmanager != null)
            {
                tileselectionmanager.DrawTileSelectionManager();
                tileclicker.DrawTileClicker();
            }
            else
            {
                currentdungeoncontainer.DrawCurrentDungeonContainer();
                tileclicker.DrawTileClicker();
                tilebuttonmanager.DrawTileButtonManager();

                screenheading.DrawScreenHeading(new Vector2(150, 80), 1);
            }
        }
    }
}
