using GalvoVio;

namespace DecksAndDungeons.PathFinding
{
    /// <summary>
    /// The grid of nodes a PathNavigator searches, indexed [x, y].
    /// </summary>
    class PathSet
    {
        public PathNode[,] nodesasGrid;

        /// <summary>
        /// Every node starts open.
        /// </summary>
        public void CreateGrid(int Width, int Height)
        {
            nodesasGrid = new PathNode[Width, Height];
            for (int x = 0; x < Width; x++)
            {
                for (int y = 0; y < Height; y++)
                {
                    nodesasGrid[x, y] = new PathNode(x, y);
                }
            }
        }

        public void BlockAllTiles()
        {
            foreach (PathNode node in nodesasGrid)
            {
                node.IsBlocking = true;
            }
        }

        public void UnblockTile(Vector2Int Location)
        {
            nodesasGrid[Location.X, Location.Y].IsBlocking = false;
        }
    }
}
