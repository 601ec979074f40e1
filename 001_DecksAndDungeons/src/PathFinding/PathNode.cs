using GalvoVio;

namespace DecksAndDungeons.PathFinding
{
    /// <summary>
    /// One cell of a PathSet grid. The costs and Parent are written by each search.
    /// </summary>
    class PathNode : IBinaryHeapItem<PathNode>
    {
        public int XLoc;
        public int YLoc;
        public bool IsBlocking;

        // Search state: cost from the start, estimate to the target, and the cell it was reached from.
        public int GCost;
        public int HCost;
        public PathNode Parent;

        public int binaryHeapIndex { get; set; }

        public PathNode(int _XLoc, int _YLoc)
        {
            XLoc = _XLoc;
            YLoc = _YLoc;
        }

        public Vector2Int Location
        {
            get { return new Vector2Int(XLoc, YLoc); }
        }

        /// <summary>
        /// Negative when this node should be searched first: lower total cost, then lower estimate.
        /// </summary>
        public int CompareTo(PathNode other)
        {
            int compare = (GCost + HCost).CompareTo(other.GCost + other.HCost);
            if (compare == 0)
            {
                compare = HCost.CompareTo(other.HCost);
            }
            return compare;
        }
    }
}
