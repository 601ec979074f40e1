/*
 * Checks that clearing the boss room at (1,1) on a 3 x 3 map grants the key and unlocks only rooms
 * directly beside it. The diagonal room and the side cell that is not a room stay locked, and one
 * room counts as finished.
 */
using DecksAndDungeons.GamePlay.MapScreen;
using GalvoVio;
using Xunit;

namespace Tests
{
    public class RogueMapTests
    {
        [Fact]
        public void BeatingTheBossRoomGivesTheKeyAndOpensOnlyNeighbouringRooms()
        {
            var map = new RogueMapLayout(new Vector2Int(3, 3), new Vector2Int(1, 1));
            map.layout[1, 1].IsBoss = true;
            map.layout[0, 1].IsRoom = true;   // beside
            map.layout[0, 0].IsRoom = true;   // diagonal
            map.layout[1, 2].IsRoom = false;  // beside, but no room

            map.CheckNewOpenings(new Vector2Int(1, 1));

            Assert.True(map.HasKey);
            Assert.True(map.layout[0, 1].IsUnlocked);
            Assert.False(map.layout[0, 0].IsUnlocked);
            Assert.False(map.layout[1, 2].IsUnlocked);
            Assert.Equal(1, map.GetFinishedRooms());
        }
    }
}
