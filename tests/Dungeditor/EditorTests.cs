/*
 * Checks that a room drawn in the dungeon editor is written to a map file and read back by the
 * loader with the same tiles. The first test drives DungeditorManager only through simulated taps:
 * brush buttons, grid tiles, Save, and then a second editor's load list. The second test writes a
 * SavedMapLevel directly, loads it, and checks how GetCopiedTiles crops the used cells.
 */
using System.IO;
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad;
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons;
using DecksAndDungeons.GamePlay;
using GalvoVio;
using Microsoft.Xna.Framework;
using Xunit;
using Game1 = DecksAndDungeons.Game1;

namespace Tests
{
    [Collection("Game")]
    public class EditorTests
    {
        /// <summary>
        /// Sets the release and touch points to the same spot and runs one editor update, then
        /// empties the touch input so the next tap starts with no finger down.
        /// </summary>
        static void Tap(DungeditorManager editor, Player player, Vector2 at)
        {
            player.player.touchinput.ReleaseTapArray[0] = at;
            player.player.touchinput.MultiTouchTouchLocations[0] = at;
            editor.UpdateDungeditor(player, 0.016f);
            player.player.touchinput.EmptyTouchInput(true);
        }

        static Vector2 TileOnScreen(int x, int y)
        {
            // Turns a grid cell into world space and then into screen space, so the tap lands on
            // the tile where it is drawn.
            return RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetTileToWorldSpace(new Vector2Int(x, y)));
        }

        [Fact]
        public void RoomDrawnInTheEditorIsSavedAndLoadedBackByTheEditor()
        {
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            DungeditorManager editor = new DungeditorManager(game.Content);
            Tap(editor, player, new Vector2(150, 160));
            string name = DungeditorManager.MapSaveName;

            // Floor brush, a 3 x 2 room, then the wall brush and one wall left of it; then Save.
            Tap(editor, player, new Vector2(960, 40 + 45));
            // Taps x 10..12 and y 7..8, six floor tiles in all.
            for (int x = 10; x < 13; x++)
                for (int y = 7; y < 9; y++)
                    Tap(editor, player, TileOnScreen(x, y));
            // Brush buttons sit 45 px apart below y 40: the floor brush is at 85, the wall brush
            // at 265, and Save at 40.
            Tap(editor, player, new Vector2(960, 40 + 5 * 45));
            Tap(editor, player, TileOnScreen(9, 7));
            Tap(editor, player, new Vector2(960, 40));

            DungeditorManager again = new DungeditorManager(game.Content);
            // Load rows start at y 160 and are 45 px apart, so the saved name's index in
            // Loader.FileNames picks its row.
            Tap(again, player, new Vector2(512, 160 + Loader.FileNames.IndexOf(name) * 45));
            // The file is removed once it has loaded, and the checks below read the map held in
            // Loader.loadedMap.
            File.Delete(Path.Combine(System.AppContext.BaseDirectory, "Content/Maps", name));

            var loaded = Loader.loadedMap.savedmaptiles;
            Assert.True(loaded[10, 7].IsFloor && loaded[12, 8].IsFloor);
            Assert.Equal(TileType.Floor, loaded[10, 7].tiletype);
            // Column 13 lies one past the room's right edge.
            Assert.False(loaded[13, 8].IsFloor);
            Assert.Equal(TileType.DungeonOne_Wall, loaded[9, 7].tiletype);
            // Cell 9,8 was never tapped, so it keeps TileType.Count.
            Assert.Equal(TileType.Count, loaded[9, 8].tiletype);
        }

        [Fact]
        public void SavedRoomLoadsBackAndCropsWithABorder()
        {
            // A 6 x 6 map with a 2 x 2 floor at 2..3, 2..3, a wall left of it and spikes on one
            // floor tile.
            var tiles = new SavedMapTile[6, 6];
            for (int x = 0; x < 6; x++)
                for (int y = 0; y < 6; y++)
                    tiles[x, y] = new SavedMapTile { IsFloor = x >= 2 && x <= 3 && y >= 2 && y <= 3 };
            tiles[1, 2].tiletype = TileType.DungeonOne_Wall;
            tiles[1, 2].Rotation = 1;
            tiles[2, 3].HasSpecial = true;
            tiles[2, 3].SpecialTile = 7;
            tiles[2, 3].EventThisCycleCycle = 1;
            tiles[2, 3].EventFullCycle = 3;

            new SavedMapLevel(tiles).Write("Content/Maps/EditorTestRoom");
            Loader.LoadLoadNewMap("Content/Maps/EditorTestRoom");
            File.Delete(Path.Combine(System.AppContext.BaseDirectory, "Content/Maps/EditorTestRoom"));

            var loaded = Loader.loadedMap.savedmaptiles;
            Assert.Equal(TileType.DungeonOne_Wall, loaded[1, 2].tiletype);
            Assert.Equal(1, loaded[1, 2].Rotation);
            Assert.True(loaded[3, 3].IsFloor);
            Assert.Equal(TileType.Count, loaded[0, 0].tiletype);
            Assert.Equal(new[] { 7, 1, 3 }, new[] { loaded[2, 3].SpecialTile, loaded[2, 3].EventThisCycleCycle, loaded[2, 3].EventFullCycle });

            // Cells in use span x 1..3, y 2..3; one cell of border each way.
            var room = Loader.loadedMap.GetCopiedTiles(true);
            // Used cells span x 1..3 and y 2..3, which is 3 by 2; one cell of border on each side
            // makes it 5 by 4.
            Assert.Equal(5, room.GetLength(0));
            Assert.Equal(4, room.GetLength(1));
            // The crop starts at 0,1, so the wall at 1,2 moves to 1,1 and the floor at 2,2 moves
            // to 2,1.
            Assert.Equal(TileType.DungeonOne_Wall, room[1, 1].tiletype);
            Assert.True(room[2, 1].IsFloor);
        }
    }
}
