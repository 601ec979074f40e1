using System.IO;
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad;
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving;
using DecksAndDungeons.DungeonTiles;
using Xunit;

namespace Tests
{
    public class EditorTests
    {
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
            Assert.Equal(5, room.GetLength(0));
            Assert.Equal(4, room.GetLength(1));
            Assert.Equal(TileType.DungeonOne_Wall, room[1, 1].tiletype);
            Assert.True(room[2, 1].IsFloor);
        }
    }
}
