using System;
using System.Collections.Generic;
using GalvoVio;

namespace DecksAndDungeons.PathFinding
{
    /// <summary>
    /// Finds paths over a PathSet (A*) and keeps the last one found. A path lists the cells after
    /// the start up to and including the target, so a neighbouring cell gives a path of one.
    /// </summary>
    class PathNavigator
    {
        public Vector2Int CurrentTile;
        public float Speed;
        public NavigationTypeEnum navigationtype;
        DiagonalsAllowed diagonals;
        List<PathNode> currentpath;

        public PathNavigator(Vector2Int StartTile, float _Speed, bool AllowDiagonals, NavigationTypeEnum _navigationtype)
        {
            CurrentTile = new Vector2Int(StartTile);
            Speed = _Speed;
            navigationtype = _navigationtype;
            diagonals = AllowDiagonals ? DiagonalsAllowed.ALLOW_UNBLOCKED : DiagonalsAllowed.NO_DIAGONALS;
        }

        public void ForceResetPath()
        {
            currentpath = null;
        }

        /// <summary>
        /// Null when no path has been found since the last reset.
        /// </summary>
        public List<PathNode> GetCurrentPath()
        {
            return currentpath;
        }

        /// <summary>
        /// Whether Target can be reached from From over open cells; the current path is kept.
        /// </summary>
        public bool Check_CanWalkHere(Vector2Int Target, PathSet pathset, Vector2Int From)
        {
            return FindPath(From, Target, pathset, false) != null;
        }

        /// <summary>
        /// Searches from From to Target and keeps the path if one is found. StopBesideTarget ends the
        /// path on the cell before the target; TargetMayBeBlocked lets the target itself be a
        /// blocked cell (something to walk up to).
        /// </summary>
        public void TryToGoHere(Vector2Int Target, PathSet pathset, bool StopBesideTarget, bool TargetMayBeBlocked, Vector2Int From)
        {
            List<PathNode> path = FindPath(From, Target, pathset, TargetMayBeBlocked);
            if (path != null)
            {
                if (StopBesideTarget && path.Count > 0)
                {
                    path.RemoveAt(path.Count - 1);
                }
                currentpath = path;
            }
        }

        List<PathNode> FindPath(Vector2Int From, Vector2Int Target, PathSet pathset, bool TargetMayBeBlocked)
        {
            PathNode[,] grid = pathset.nodesasGrid;
            if (!BoundsChecker.IsThisInBounds(From, grid) || !BoundsChecker.IsThisInBounds(Target, grid))
            {
                return null;
            }
            PathNode start = grid[From.X, From.Y];
            PathNode end = grid[Target.X, Target.Y];
            if (end.IsBlocking && !TargetMayBeBlocked)
            {
                return null;
            }

            BinaryHeap<PathNode> open = new BinaryHeap<PathNode>();
            HashSet<PathNode> closed = new HashSet<PathNode>();
            start.GCost = 0;
            start.HCost = Estimate(start, end);
            start.Parent = null;
            open.Add(start);

            while (open.Count > 0)
            {
                PathNode node = open.RemoveFirst();
                closed.Add(node);
                if (node == end)
                {
                    List<PathNode> path = new List<PathNode>();
                    for (PathNode step = end; step != start; step = step.Parent)
                    {
                        path.Add(step);
                    }
                    path.Reverse();
                    return path;
                }

                for (int dx = -1; dx <= 1; dx++)
                {
                    for (int dy = -1; dy <= 1; dy++)
                    {
                        if ((dx == 0 && dy == 0) || (dx != 0 && dy != 0 && diagonals == DiagonalsAllowed.NO_DIAGONALS))
                        {
                            continue;
                        }
                        Vector2Int next = new Vector2Int(node.XLoc + dx, node.YLoc + dy);
                        if (!BoundsChecker.IsThisInBounds(next, grid))
                        {
                            continue;
                        }
                        PathNode neighbour = grid[next.X, next.Y];
                        if (closed.Contains(neighbour) || (neighbour.IsBlocking && neighbour != end))
                        {
                            continue;
                        }
                        // A diagonal step may not cut past a blocked corner.
                        if (dx != 0 && dy != 0 && (grid[node.XLoc + dx, node.YLoc].IsBlocking || grid[node.XLoc, node.YLoc + dy].IsBlocking))
                        {
                            continue;
                        }

                        int cost = node.GCost + ((dx != 0 && dy != 0) ? 14 : 10);
                        bool inopen = open.Contains(neighbour);
                        if (!inopen || cost < neighbour.GCost)
                        {
                            neighbour.GCost = cost;
                            neighbour.HCost = Estimate(neighbour, end);
                            neighbour.Parent = node;
                            if (inopen)
                            {
                                open.UpdateItem(neighbour);
                            }
                            else
                            {
                                open.Add(neighbour);
                            }
                        }
                    }
                }
            }
            return null;
        }

        int Estimate(PathNode a, PathNode b)
        {
            int dx = Math.Abs(a.XLoc - b.XLoc);
            int dy = Math.Abs(a.YLoc - b.YLoc);
            if (diagonals == DiagonalsAllowed.NO_DIAGONALS)
            {
                return (dx + dy) * 10;
            }
            return 14 * Math.Min(dx, dy) + 10 * Math.Abs(dx - dy);
        }
    }
}
