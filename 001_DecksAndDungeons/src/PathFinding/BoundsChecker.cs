/*
 * Reports whether a grid coordinate lies inside a PathNode grid, with X from 0 to width minus one
 * and Y from 0 to height minus one, so (10, 0) on a 10 by 5 grid is out of bounds.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using Microsoft.Xna.Framework.Input;

namespace DecksAndDungeons.PathFinding
{
    class BoundsChecker
    {
        internal static bool IsThisInBounds(Vector2Int ThisLocation, PathNode[,] nodesasGrid)
        {
            if (ThisLocation.X >= 0 && ThisLocation.X < nodesasGrid.GetLength(0) && ThisLocation.Y >= 0 && ThisLocation.Y < nodesasGrid.GetLength(1))
            {
                return true;
            }
            else return false;
        }

    }
}
