using DecksAndDungeons.DungeonGen;
using DecksAndDungeons.DungeonTiles;
using Xunit;

namespace Tests
{
    public class FloorGenerationTests
    {
        static TileDescription[,] Room(int Width, int Height)
        {
            // Floor everywhere but the outer ring, as DunGenRoom hands the grid to the walls pass.
            var tiles = new TileDescription[Width, Height];
            for (int x = 0; x < Width; x++)
                for (int y = 0; y < Height; y++)
                    tiles[x, y] = new TileDescription(x > 0 && x < Width - 1 && y > 0 && y < Height - 1);
            return tiles;
        }

        [Fact]
        public void WallsRingTheFloorFacingInwardWithCornersTurnedClockwise()
        {
            var tiles = Room(5, 4);
            DungWalls.AddWalls(tiles);

            // Corners: top-left 0, top-right 1, bottom-right 2, bottom-left 3.
            Assert.Equal((TileType.DungeonOne_CornerWall, 0), (tiles[0, 0].tiletype, tiles[0, 0].Rotation));
            Assert.Equal((TileType.DungeonOne_CornerWall, 1), (tiles[4, 0].tiletype, tiles[4, 0].Rotation));
            Assert.Equal((TileType.DungeonOne_CornerWall, 2), (tiles[4, 3].tiletype, tiles[4, 3].Rotation));
            Assert.Equal((TileType.DungeonOne_CornerWall, 3), (tiles[0, 3].tiletype, tiles[0, 3].Rotation));
            // Walls: top 0, right 1, bottom 2, left 3 (the facings doors and windows look for).
            Assert.Equal((TileType.DungeonOne_Wall, 0), (tiles[2, 0].tiletype, tiles[2, 0].Rotation));
            Assert.Equal((TileType.DungeonOne_Wall, 1), (tiles[4, 1].tiletype, tiles[4, 1].Rotation));
            Assert.Equal((TileType.DungeonOne_Wall, 2), (tiles[2, 3].tiletype, tiles[2, 3].Rotation));
            Assert.Equal((TileType.DungeonOne_Wall, 3), (tiles[0, 2].tiletype, tiles[0, 2].Rotation));
            Assert.Equal(TileType.Floor, tiles[2, 2].tiletype);

            // A grid with no walls gets no doors, whichever side and one-tile door is picked.
            var walless = Room(2, 2);
            for (int seed = 0; seed < 50; seed++)
                DecksAndDungeons.DungeonGen.LayoutHelpers.DungDoors.ArrangeDoors(new System.Random(seed), walless, DecksAndDungeons.DungeonGen.Styles.ByTower.DoorCollectionType.Basement);
            Assert.All(System.Linq.Enumerable.Cast<TileDescription>(walless), t => Assert.Equal(TileType.Count, t.tiletype));
        }

        [Fact]
        public void ATrackerRunsExitRoomIsShapedWhenOneSideIsFourTilesLong()
        {
            // Tracker rooms take their even sides from the volume sizing, so some exits are 4 wide.
            for (int seed = 0; seed < 200; seed++)
                Assert.NotNull(new DunGenRoom(new System.Random(seed), 3, false, AllWallsDivideBy2: true, IsRogueExit: true).tiles);
        }
    }
}
