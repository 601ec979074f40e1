/*
 * Runs the grid pathfinder on tiny grids: one path must detour round a blocked tile, and a target
 * sealed off by a block must be reported unwalkable and leave no path.
 */
using DecksAndDungeons.PathFinding;
using GalvoVio;
using Xunit;

namespace Tests
{
    public class PathFindingTests
    {
        [Fact]
        public void PathGoesAroundABlockedTile()
        {
            // 3 x 3 grid with its centre blocked: from the middle of the left column to the middle
            // of the right column takes four orthogonal steps round the block.
            var pathset = new PathSet();
            pathset.CreateGrid(3, 3);
            pathset.nodesasGrid[1, 1].IsBlocking = true;
            var navigator = new PathNavigator(new Vector2Int(0, 1), 1f, false, NavigationTypeEnum.TileCenter);
            navigator.TryToGoHere(new Vector2Int(2, 1), pathset, false, false, new Vector2Int(0, 1));

            var path = navigator.GetCurrentPath();
            // Four nodes for four steps means the start tile is not in the path; the route runs
            // over the top or bottom row, and its last node is the target.
            Assert.Equal(4, path.Count);
            Assert.DoesNotContain(path, node => node.XLoc == 1 && node.YLoc == 1);
            Assert.True(path[3].Location.CompareMatches(new Vector2Int(2, 1)));
        }

        [Fact]
        public void WalledOffTargetHasNoPath()
        {
            var pathset = new PathSet();
            pathset.CreateGrid(3, 1);
            pathset.nodesasGrid[1, 0].IsBlocking = true;
            var navigator = new PathNavigator(new Vector2Int(0, 0), 1f, false, NavigationTypeEnum.TileCenter);
            Assert.False(navigator.Check_CanWalkHere(new Vector2Int(2, 0), pathset, new Vector2Int(0, 0)));
            navigator.TryToGoHere(new Vector2Int(2, 0), pathset, false, false, new Vector2Int(0, 0));
            // With no route, the current path is null rather than an empty list.
            Assert.Null(navigator.GetCurrentPath());
        }
    }
}
