using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace DecksAndDungeons.PathFinding
{
        /// <summary>
        /// Diagonal moves allowed while pathing. ALLOW_UNBLOCKED presumably allows only diagonals
        /// whose neighbours are clear, but that is not shown here.
        /// </summary>
        internal enum DiagonalsAllowed { NO_DIAGONALS, ALLOW_DIAGONALS, ALLOW_UNBLOCKED } //How diagonals are allowed during pathing.



        //   This enum describes all the directions a tile could flow.
        //   Each direction is its own bit, so they can be combined with bitwise operators.
        public enum FlowDirection
        {
            /// <summary>
            /// Zero means no direction, so a tile's flags combine with | and are tested with &amp;.
            /// For example, N | E gives 5.
            /// </summary>
            NONE = 0, // No flow needed.

            E = 1 << 0,
            NE = 1 << 1,
            N = 1 << 2,
            NW = 1 << 3,
            W = 1 << 4,
            SW = 1 << 5,
            S = 1 << 6
            , SE = 1 << 7
        }
        /// <summary>
        /// How a path is followed between tiles.
        /// </summary>
        internal enum NavigationTypeEnum { TileCenter, DigonalAcrossTiles, TileSmoothed }
}
