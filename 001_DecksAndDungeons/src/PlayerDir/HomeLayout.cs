/*
 * Keeps the player's home area as a list of HomeEntry tiles plus a grid of 4-by-4-tile quads, each
 * locked or unlocked and indexed [X / 4, Y / 4]. A new layout comes from the parameterless
 * constructor: CreateQuads unlocks the starting quads, fixed entries are added, locked quads get
 * random edge trees, and StripTree clears a few set spots. The Reader constructor reads what
 * SaveHomeLayout writes, in the same order, and then upgrades saves with lower version numbers.
 * GetFloorTile draws the quads as grass and grass edges, or the fixed paths of GetOverrideTile in
 * premium mode. Pens that SwitchBuilding removes during load are kept in PlayerLiveStats.XC until
 * CheckMonstersAfterLoad compensates the player.
 */
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Overworld.verWorldRendering;
using DecksAndDungeons.PlayerDir.HomeTown;
using GalvoVio;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.PlayerDir
{
    class HomeLayout
    {
        /// <summary>
        /// Backing value for UsableYHeight outside premium mode. AddRow adds to it and the loading
        /// constructor resets it, and GameFlags.HomeSizeY is kept at this height plus 12 rows.
        /// </summary>
        static int _UsableYHeight = 36;
        /// <summary>
        /// When DebugFlags.IsPremiumPCVersion is set, the getter returns 53 whatever is stored.
        /// Otherwise it returns the backing field, which starts at 36.
        /// </summary>
        internal static int UsableYHeight { get
            {
                if (DebugFlags.IsPremiumPCVersion)
                {
                    return 53;
                }
                else
                {
                    return _UsableYHeight;
                }
            }
            set => _UsableYHeight = value; }

        static Vector2Int _FrontDoorLocation;
        /// <summary>
        /// Vector2Int is compared with null here, so it is a reference type. The first read stores
        /// tile (17,12), the same tile where GetOverrideTile begins the double-width dirt path that
        /// runs down columns 17 and 18.
        /// </summary>
        internal static Vector2Int FrontDoorLocation { get
            {
                if (_FrontDoorLocation == null)
                {
                    _FrontDoorLocation = new Vector2Int(17, 12);
                }
                return _FrontDoorLocation;
            }
            set { }
        }

        /// <summary>
        /// Every placed object in the home area. RemoveThis throws when it meets a second entry at
        /// the location it is removing, so code that adds entries has to avoid stacking two on one
        /// tile.
        /// </summary>
        public List<HomeEntry> homeentries;
        /// <summary>
        /// Lock state for each 4-by-4 tile quad, where true means unlocked. Tiles in false quads
        /// form the forbidden zone reported by IsThisTileInTheForbiddenZone and are drawn as
        /// EdgeGrass by GetFloorTile.
        /// </summary>
        public bool[,] UnlockedQuads;
        /// <summary>
        /// Builds a fresh layout. CreateQuads has to run first because the tree fill below reads
        /// UnlockedQuads. StripTree has to run last so that it also sees the randomly added trees.
        /// </summary>
        public HomeLayout()
        {
            CreateQuads();

            homeentries = new List<HomeEntry>();

            // The seed is fixed at 100, so with the same GameFlags sizes and flags every new
            // layout gets the same scattered trees.
            Random rnd = new Random(100);
            // Premium mode gets the full hand-placed town: buildings, trees, bushes, edge trees
            // and snow trees over the whole height. The other mode gets only the four entries in
            // the else branch.
            if (DebugFlags.IsPremiumPCVersion)
            {
                for (int i = 0; i < GameFlags.HomeSizeX; i++)
                {
                    homeentries.Add(new HomeEntry(new Vector2Int(19, 11), TileType.House, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(15, 11), TileType.MonsterPen, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(23, 11), TileType.MonsterPen, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(7, 7), TileType.GarrettHouse, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(11, 7), TileType.AuctionHouse, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(24, 24), TileType.CardFusionBuilding, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 24), TileType.BreedingRanch, -1, 0));
                    // Tree entries pass 0 or 1 as the third HomeEntry argument, while other types
                    // pass -1. The value is handed to HomeEntry unchanged.
                    homeentries.Add(new HomeEntry(new Vector2Int(13, 7), TileType.Tree, 1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(20, 15), TileType.Tree, 0, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(6, 12), TileType.SmallTree_OverWorld, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(8, 10), TileType.Tree, 0, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(4, 8), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(4, 12), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(4, 16), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(11, 10), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(11, 11), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(14, 13), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(22, 13), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(24, 7), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(25, 9), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(34, 15), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 8), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 13), TileType.CorruptedTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 22), TileType.CorruptedTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(2, 23), TileType.CorruptedTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 15), TileType.TallDarkTree_OverWorld, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 22), TileType.TallDarkTree_OverWorld, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(21, 18), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(23, 18), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(25, 16), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(27, 16), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(29, 17), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(29, 14), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(31, 16), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(31, 14), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(5, 22), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(7, 16), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(7, 20), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(7, 22), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(9, 16), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(9, 18), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(11, 16), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(11, 20), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(13, 18), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(13, 20), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(15, 18), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(31, 5), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(29, 5), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(27, 5), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(25, 5), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(21, 5), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(23, 6), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(31, 7), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(29, 8), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(5, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(7, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(9, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(11, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(13, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(15, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(17, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(19, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(21, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(23, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(25, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(29, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(33, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 3), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(5, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(7, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(9, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(11, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(13, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(15, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(17, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(19, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(21, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(23, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(25, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(27, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(31, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 1), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 5), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 7), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 7), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 9), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 11), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 24), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 24), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(34, 14), TileType.Stump, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(33, 10), TileType.DangerSign, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(34, 9), TileType.HesheeStatue, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(33, 9), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(33, 16), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 7), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(33, 5), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 30), TileType.DesertRock_OverWorld, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(15, 23), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(16, 25), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(14, 26), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(20, 25), TileType.SmallTree_OverWorld, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(23, 27), TileType.Tree, 0, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(21, 28), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(26, 27), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(25, 22), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(27, 28), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(21, 22), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(30, 27), TileType.Tree, 1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(30, 26), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(32, 27), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(32, 29), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(34, 28), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 26), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 26), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(30, 32), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(32, 33), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(32, 20), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 20), TileType.EdgeTree, -1, 0));
                    // The snow-themed entries start at row 37. That is below the 36 usable rows of
                    // the other mode but inside the 53 rows UsableYHeight reports in premium mode.
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 37), TileType.DungeonExteriorSnowEdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(2, 38), TileType.DungeonExteriorSnowTreeStump, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 43), TileType.DungeonExteriorSnowEdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 43), TileType.DungeonExteriorSnowEdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 45), TileType.DungeonExteriorSnowEdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 45), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 31), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 31), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(7, 31), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(11, 31), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(13, 31), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(15, 31), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(3, 32), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(5, 30), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(5, 32), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(9, 32), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(1, 33), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(15, 34), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(23, 33), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(21, 34), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(23, 35), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(26, 37), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(28, 37), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(33, 46), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 46), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(35, 44), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(33, 43), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(34, 41), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(33, 39), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(31, 39), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(9, 35), TileType.Tree, 0, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(16, 36), TileType.SmallTree_OverWorld, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(15, 39), TileType.Tree, 1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(6, 37), TileType.SmallTree_OverWorld, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(7, 42), TileType.Tree, 0, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(19, 42), TileType.Tree, 1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(27, 41), TileType.SmallTree_OverWorld, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(9, 45), TileType.Tree, 1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(21, 46), TileType.Tree, 0, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(12, 35), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(13, 39), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(19, 38), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(25, 42), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(9, 37), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(21, 47), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(28, 46), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(26, 44), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(30, 43), TileType.Stump, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(13, 43), TileType.Bush, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(29, 44), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(31, 46), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(12, 47), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(14, 47), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(12, 44), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(15, 43), TileType.EdgeTree, -1, 0));
                    homeentries.Add(new HomeEntry(new Vector2Int(16, 45), TileType.EdgeTree, -1, 0));
                }
            }
            else
            {

                // Each starting entry sits in a quad that CreateQuads unlocks. The house at
                // (19,11) is in quad (4,2), the pens at (15,11) and (23,11) are in quads (3,2) and
                // (5,2), and the auction house at (7,7) is in quad (1,1).
                homeentries.Add(new HomeEntry(new Vector2Int(19, 11), TileType.House, -1, 0));
                homeentries.Add(new HomeEntry(new Vector2Int(15, 11), TileType.MonsterPen, -1, 0));
                homeentries.Add(new HomeEntry(new Vector2Int(23, 11), TileType.MonsterPen, -1, 0));
                homeentries.Add(new HomeEntry(new Vector2Int(7, 7), TileType.AuctionHouse, -1, 0));
            }



            // The tracker building is added only when DebugFlags.HasTracker is set. Its
            // non-premium spot (27,18) lies in quad (6,4), which CreateQuads unlocks, and it is
            // also where the loading constructor moves trackers it finds at row 19.
            if (DebugFlags.HasTracker)
            {
                if (DebugFlags.IsPremiumPCVersion)
                {
                    homeentries.Add(new HomeEntry(new Vector2Int(24, 38), TileType.TrackerHouse, -1, 0));
                }
                else
                {
                    homeentries.Add(new HomeEntry(new Vector2Int(27, 18), TileType.TrackerHouse, -1, 0));
                }
            }




            // Random fill. i is the tile row and j the tile column, hence the [j / 4, i / 4]
            // lookup. Only tiles in locked quads are considered, and only where both coordinates
            // are odd, so each quad has four candidate spots, at offsets 1 and 3 each way.
            for (int i = 0; i < GameFlags.HomeSizeY; i++)
            {
                for (int j = 0; j < GameFlags.HomeSizeX; j++)
                {
                    if (UnlockedQuads[j / 4, i / 4] == false)
                    {
                        // Outside premium mode every candidate qualifies. In premium mode the tile
                        // also has to pass CanATreeGoHere.
                        if (DebugFlags.IsPremiumPCVersion == false || CanATreeGoHere(j, i) == true)
                        {
                            // rnd.Next(0, 4) yields 0 to 3, so each candidate gets a tree with a
                            // chance of 3 in 4. The call runs only after the odd-odd test passes,
                            // so the order of this scan decides which random value each tile
                            // draws.
                            if (i % 2 == 1 && j % 2 == 1 && rnd.Next(0, 4) != 0)
                            {
                                homeentries.Add(new HomeEntry(new Vector2Int(j, i), TileType.EdgeTree, -1, 0));
                            }
                        }
                    }
                }
            }

            // Clears the fixed tree spots listed in StripTree, including any random trees that
            // landed on them.
            StripTree();
        }

        /// <summary>
        /// Unlocks the quad that contains Location, and any tile of the quad works: (10,10) maps to
        /// quad (2,2). An already unlocked quad is left as it is. A location outside the grid
        /// throws IndexOutOfRangeException from the array access.
        /// </summary>
        public void ClearForbiddenZone(Vector2Int Location)
        {
            if (UnlockedQuads[Location.X / 4, Location.Y / 4] == false)
            {
                UnlockedQuads[Location.X / 4, Location.Y / 4] = true;
            }
        }

        /// <summary>
        /// Grows the home area by one quad row of 4 tiles. The static UsableYHeight is raised first
        /// because HomeSizeY and the unlock rule below are both derived from it. Example outside
        /// premium mode: 36 becomes 40, HomeSizeY becomes 52, and the grid grows to 13 quad rows.
        /// </summary>
        public void AddRow()
        {
            UsableYHeight += 4;

            // HomeSizeY is global, so other code that sizes by it sees the taller area at once. It
            // stays 12 rows more than the usable height.
            GameFlags.HomeSizeY = UsableYHeight + 12;
            // add 4 rows
            bool[,] OldUnlocks = UnlockedQuads;
            // The new array is sized from the new HomeSizeY. The old array is kept only to copy
            // its values across.
            UnlockedQuads = new bool[GameFlags.HomeSizeX / 4, GameFlags.HomeSizeY / 4];

            // The outer loop runs over the old column count, so it relies on HomeSizeX being the
            // same as when the old grid was made.
            for (int i = 0; i < OldUnlocks.GetLength(0); i++)
            {
                for (int j = 0; j < UnlockedQuads.GetLength(1); j++)
                {
                    // j counts rows of the new grid. Rows that the old grid also had are copied
                    // first.
                    if (j < OldUnlocks.GetLength(1))
                    {
                        UnlockedQuads[i, j] = OldUnlocks[i, j];

                        // The last rows of the old usable area are forced unlocked along with the
                        // new rows. With UsableYHeight 40, UsableYHeight / 4 - 1 is 9, so rows 9
                        // to 11 are copied and then overridden, and row 12 is new.
                        if (j >= UsableYHeight / 4 - 1)
                            UnlockedQuads[i, j] = true;
                    }
                    else
                    {
                        // Rows beyond the old grid did not exist before, so they start unlocked.
                        UnlockedQuads[i, j] = true;
                    }
                }
            }
            //now put a bunch of trees in the new locations

            for (int i = 0; i < GameFlags.HomeSizeX; i++)
            {
                // Trees go only in the last four tile rows, which are rows 48 to 51 in the
                // example, at odd-odd tiles with the same 3-in-4 chance as the constructor.
                // Game1.Rnd is used here instead of a seeded local Random, so these trees can
                // differ between runs.
                for (int j = GameFlags.HomeSizeY - 4; j < GameFlags.HomeSizeY; j++)
                {
                    if (j % 2 == 1 && i % 2 == 1 && Game1.Rnd.Next(0, 4) != 0)
                    {
                        homeentries.Add(new HomeEntry(new Vector2Int(i, j), TileType.EdgeTree, -1, 0));
                    }
                }
            }

        }

        /// <summary>
        /// Counts every MonsterPen entry, whether or not it holds a monster. The scan runs from the
        /// end like the other pen methods, which does not affect a count.
        /// </summary>
        public int GetTotalMonsterPens()
        {
            int totalpens = 0;
            for (int i = homeentries.Count - 1; i > -1; i--)
            {
                if (homeentries[i].tiletype == TileType.MonsterPen)
                {
                    totalpens++;
                }

            }
            return totalpens;
        }

        /// <summary>
        /// Allocates the grid from the current GameFlags sizes, HomeSizeX / 4 by HomeSizeY / 4, and
        /// unlocks the starting quads. The fixed indices need at least 7 quad columns and 5 quad
        /// rows; HomeSizeY 48, for example, gives 12 rows. The block at quad X 3 to 5 and Y 2 to 3
        /// covers tiles 12 to 23 by 8 to 15, which holds the house, both pens and the row 12 path.
        /// </summary>
        void CreateQuads()
        {
            UnlockedQuads = new bool[GameFlags.HomeSizeX / 4, GameFlags.HomeSizeY / 4];
            UnlockedQuads[4, 2] = true;
            UnlockedQuads[3, 2] = true;
            UnlockedQuads[5, 2] = true;
            UnlockedQuads[4, 3] = true;
            UnlockedQuads[3, 3] = true;
            UnlockedQuads[5, 3] = true;
            UnlockedQuads[1, 1] = true;
            UnlockedQuads[6, 4] = true;

        }

        /// <summary>
        /// Tells whether a tile is blocked. Under direct control only the entries decide: the first
        /// entry found at the location blocks the tile only if it is an EdgeTree, and a tile with
        /// no entry is never blocked. Otherwise a tile is blocked exactly when its quad is locked,
        /// whatever stands on it.
        /// </summary>
        public bool IsThisTileInTheForbiddenZone(Vector2Int Location)
        {
            if (DebugFlags.IsUsingDirectControl)
            {
                for (int i = 0; i < homeentries.Count; i++)
                {
                    if (homeentries[i].Location.CompareMatches(Location))
                    {
                        return homeentries[i].tiletype == TileType.EdgeTree;
                    }
                }
                return false;
            }
            // Same [X / 4, Y / 4] lookup as elsewhere. A location past the grid edges throws
            // instead of returning a result.
            if (UnlockedQuads[Location.X / 4, Location.Y / 4] == true)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// Returns false for any tile that GetOverrideTile gives a fixed tile, meaning anything
        /// other than TileType.Count. It also returns false whenever DebugFlags.IsPremiumPCVersion
        /// is set, and true in all other cases.
        /// </summary>
        internal static bool CanATreeGoHere(int XLoc, int YLoc)
        {
            // Receives the rotation from GetOverrideTile; this method does not read it.
            int IntermediaryRotation;
            if (GetOverrideTile(XLoc, YLoc, out IntermediaryRotation) != TileType.Count)
            {
                return false;
            }
            if (DebugFlags.IsPremiumPCVersion)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fixed floor for the premium town: paths, stone tiles and grass edges at set coordinates.
        /// The tests run top to bottom and the first match wins, so order settles overlapping
        /// ranges. For example, (7,13) gets DirtPath_SingleTile_InnerCorner_TopLeft from its own
        /// test before the row 13 EdgeGrassBottom range from 7 to 35 is reached. TileType.Count
        /// means no override, and _Rotation stays 0 except at (31,9) and (31,10).
        /// </summary>
        static TileType GetOverrideTile(int XLoc, int YLoc, out int _Rotation)
        {
            _Rotation = 0;
            // Corner pieces at the front door tile (17,12) and its right neighbour (18,12) open
            // the path that goes down.
            if (YLoc == 12 && XLoc == 17)
                return TileType.DirtPath_SingleTile_InnerCorner_BottomLeft;
            if (YLoc == 12 && XLoc == 18)
                return TileType.DirtPath_SingleTile_InnerCorner_BottomRight;

            // Double-width vertical path in columns 17 and 18 for rows 13 to 20. Because it is
            // tested first, (17,13) and (18,13) get these pieces rather than the row 13 grass
            // edge.
            if (YLoc < 21 && YLoc > 12 && XLoc == 17)
                return TileType.DirtPath_DoubleTile_Vertical_Left;
            if (YLoc < 21 && YLoc > 12 && XLoc == 18)
                return TileType.DirtPath_DoubleTile_Vertical_Right;


            if (YLoc == 12 && XLoc == 30)
                return TileType.DirtPath_SingleTile_InnerCorner_TopLeft;
            if (YLoc == 12 && XLoc == 31)
                return TileType.DirtPath_SingleTile_InnerCorner_TopRight;
            if (YLoc == 12 && XLoc == 32)
                return TileType.DirtPath_SingleTile_NoLeft;

            // Grey stone at (34,11), (35,11), (33,12) and (35,12). No rule matches (34,12), so
            // that tile returns Count and GetFloorTile draws it as Grass.
            if (YLoc == 11 && (XLoc == 34 || XLoc == 35))
                return TileType.GreyStoneTile_GrassOverworld;
            if (YLoc == 12 && (XLoc == 33 || XLoc == 35))
                return TileType.GreyStoneTile_GrassOverworld;

            if (YLoc == 11 && XLoc == 30)
                return TileType.DirtPath_DoubleTile_Corner_TopLeft;
            if (YLoc == 11 && XLoc == 31)
                return TileType.DirtPath_DoubleTile_Corner_TopRight;
            // The bounds are exclusive, so this covers X 11 to 29 and the next test covers only X
            // 9. (10,12) and (8,12) are handled further down by their own corner tests.
            if (YLoc == 12 && XLoc > 10 && XLoc < 30)//bottom path side
                return TileType.DirtPath_SingleTile_Horizontal;
            if (YLoc == 12 && XLoc > 8 && XLoc < 10)//bottom path from town square
                return TileType.DirtPath_DoubleTile_Horizontal_Bottom;
            if (YLoc == 12 && XLoc == 7)
                return TileType.DirtPath_DoubleTile_Vertical_Left;
            //square
            if (YLoc == 8 && XLoc == 5)
                return TileType.DirtPath_DoubleTile_Corner_TopLeft;
            // These tests form a path square over columns 5 to 10 and rows 8 to 13. It joins the
            // row 12 path through (8,12), (9,12) and (10,12).
            if (YLoc == 8 && XLoc == 6)
                return TileType.DirtPath_SingleTile_InnerCorner_BottomRight;
            if (YLoc == 8 && XLoc > 6 && XLoc < 9)
                return TileType.DirtPath_SingleTile_Horizontal;
            if (YLoc == 8 && XLoc == 9)
                return TileType.DirtPath_SingleTile_InnerCorner_BottomLeft;
            if (YLoc == 8 && XLoc == 10)
                return TileType.DirtPath_DoubleTile_Corner_TopRight;

            if (YLoc < 11 && YLoc > 8 && XLoc == 9)
                return TileType.DirtPath_DoubleTile_Vertical_Left;
            // Covers rows 9 to 11 of column 10. The column 9 piece above stops at row 10, so
            // (9,11) falls through to DirtPath_DoubleTile_InnerCorner_TopLeft further down.
            if (YLoc < 12 && YLoc > 8 && XLoc == 10)
                return TileType.DirtPath_DoubleTile_Vertical_Right;

            if (YLoc == 12 && XLoc == 10)
                return TileType.DirtPath_SingleTile_InnerCorner_TopRight;

            if (YLoc == 9 && XLoc == 5)
                return TileType.DirtPath_DoubleTile_Vertical_Left;

            if (YLoc == 10 && XLoc == 5)
                return TileType.DirtPath_DoubleTile_Corner_BottomLeft;

            if (YLoc == 9 && XLoc == 6)
                return TileType.DirtPath_DoubleTile_Vertical_Right;

            if (YLoc == 10 && XLoc == 6)
                return TileType.DirtPath_DoubleTile_BottomInnerCornerWithWall_RightWall;

            if (YLoc == 11 && XLoc == 7)
                return TileType.DirtPath_SingleTile_InnerCorner_BottomLeft;

            if (YLoc == 11 && XLoc == 8)
                return TileType.DirtPath_DoubleTile_Horizontal_Top;

            if (YLoc == 11 && XLoc == 6)
                return TileType.DirtPath_SingleTile_Corner_BottomLeft;

            if (YLoc == 11 && XLoc == 9)
                return TileType.DirtPath_DoubleTile_InnerCorner_TopLeft;

            if (YLoc == 12 && XLoc == 8)
                return TileType.DirtPath_DoubleTile_InnerCorner_BottomRight;

            if (YLoc == 13 && XLoc == 6)
                return TileType.DirtPath_SingleTile_Horizontal;

            if (YLoc == 13 && XLoc == 7)
                return TileType.DirtPath_SingleTile_InnerCorner_TopLeft;

            if (YLoc == 13 && XLoc == 8)
                return TileType.DirtPath_DoubleTile_Corner_BottomRight;



            if (YLoc == 13 && XLoc == 5)
                return TileType.DirtPath_SingleTile_Corner_TopLeft;

            // Single-width vertical path in column 5 for rows 14 to 17. It ends in a double-width
            // bend at rows 18 and 19 that runs west to column 3.
            if (YLoc > 13 && YLoc < 18 && XLoc == 5)
                return TileType.DirtPath_SingleTile_Vertical;



            if (YLoc == 18 && XLoc == 5)
                return TileType.DirtPath_DoubleTile_TopInnerCornerWithWall_RightWall;




            if (YLoc == 19 && XLoc == 5)
                return TileType.DirtPath_DoubleTile_Corner_BottomRight;
            if (YLoc == 19 && XLoc == 4)
                return TileType.DirtPath_DoubleTile_Horizontal_Bottom;
            if (YLoc == 18 && XLoc == 4)
                return TileType.DirtPath_DoubleTile_Horizontal_Top;
            if (YLoc == 18 && XLoc == 3)
                return TileType.DirtPath_DoubleTile_Corner_TopLeft;
            if (YLoc == 19 && XLoc == 3)
                return TileType.DirtPath_DoubleTile_Corner_BottomLeft;
            // Brown stone fills columns 0 and 1 of rows 18 and 19, two columns west of where the
            // bend ends at column 3.
            if ((YLoc == 18 || YLoc == 19) && (XLoc == 0 || XLoc == 1))
                return TileType.BrownStoneTile_GrassOverworld;

            // Grass edges: a top edge along row 10 for X 32 to 35 and along row 9 for X 28 to 30,
            // and a bottom edge along row 13. Rotated corner pieces at (31,9) and (31,10) join the
            // two top edges.
            if (YLoc == 10 && XLoc > 31 && XLoc < 36)
            {
                return TileType.EdgeGrassTop;
            }

            if (YLoc == 13 && XLoc > 6 && XLoc < 36)
            {
                return TileType.EdgeGrassBottom;
            }

            if (YLoc == 9 && XLoc == 31)
            {
                _Rotation = 1;
                return TileType.EdgeGrassTopCorner;
            }

            if (YLoc == 10 && XLoc == 31)
            {
                _Rotation = 3;
                return TileType.EdgeGrassTopCorner;
            }

            if (YLoc == 9 && XLoc > 27 && XLoc < 31)
            {
                return TileType.EdgeGrassTop;
            }

            // Forces plain grass on the four tiles at X 7 to 8 and Y 9 to 10, inside the path
            // square.
            if ((YLoc == 9 || YLoc == 10) && (XLoc == 7 || XLoc == 8))
            {
                return TileType.Grass;
            }

            return TileType.Count;
        }

        /// <summary>
        /// Picks the floor tile and its rotation for one tile. Premium mode uses GetOverrideTile
        /// and falls back to Grass. Otherwise the tile is split into a quad and an offset of 0 to 3
        /// each way. Locked quads draw EdgeGrass, and in unlocked quads the border tiles become
        /// edge pieces facing each locked neighbour, with Grass everywhere else.
        /// </summary>
        public TileType GetFloorTile(int XLoc, int YLoc, out int _Rotation)
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                TileType ret = GetOverrideTile(XLoc, YLoc, out _Rotation);
                if (ret != TileType.Count)
                {
                    return ret;
                }
                return TileType.Grass;
            }
            // From here on, XLoc and YLoc hold the offset inside the quad, not tile coordinates.
            // Example: tile (13,9) becomes quad (3,2) with offset (1,1); that is not a border
            // tile, so it ends as Grass when its quad is unlocked.
            int XQuad = XLoc / 4;
            int YQuad = YLoc / 4;
            XLoc = XLoc % 4;
            YLoc = YLoc % 4;
            _Rotation = 0;
            // Neighbour flags are true when the adjacent quad in that direction exists and is
            // unlocked. Neighbours past the grid edges stay false. Only the inner-corner tests
            // below read these flags.
            bool N = false;
            bool W = false;
            bool S = false;
            bool E = false;
            bool NW = false;
            bool SW = false;
            bool NE = false;
            bool SE = false;


            // The YQuad < GetLength(1) part of these tests skips the lookup when the tile's quad
            // row is past the end of the grid.
            if (XQuad > 0 && YQuad < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad - 1, YQuad] == true)
            {
                W = true;
            }

            if (YQuad > 0 && YQuad < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad, YQuad - 1] == true)
            {
                N = true;
            }

            if (YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad, YQuad + 1] == true)
            {
                S = true;
            }
            if (XQuad < UnlockedQuads.GetLength(0) - 1 && YQuad < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad + 1, YQuad] == true)
            {
                E = true;
            }



            if (XQuad > 0 && YQuad > 0 && YQuad < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad - 1, YQuad - 1] == true)
            {
                NW = true;
            }

            if (XQuad > 0 && YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad - 1, YQuad + 1] == true)
            {
                SW = true;
            }

            if (XQuad < UnlockedQuads.GetLength(0) - 1 && YQuad > 0 && YQuad <= UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad + 1, YQuad - 1] == true)
            {
                NE = true;
            }
            if (XQuad < UnlockedQuads.GetLength(0) - 1 && YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad + 1, YQuad + 1] == true)
            {
                SE = true;
            }


            // A locked quad draws EdgeGrass on all sixteen of its tiles, before any border logic
            // runs. When YQuad is past the grid this test is skipped.
            if (YQuad < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad, YQuad] == false)
            {
                return TileType.EdgeGrass;
            }



            // Left column of the quad. If the west quad is locked, the tile is a left edge, or a
            // corner where the quad above (top row) or below (bottom row) is also locked. With
            // only the starting quads unlocked, tile (12,8) is quad (3,2) at offset (0,0). Quads
            // (2,2) and (3,1) are both locked, so it returns EdgeGrassBottomCorner with rotation
            // 1.
            if (XLoc == 0)
            {

                if (XQuad > 0)
                {
                    if (YQuad < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad - 1, YQuad] == false)
                    {
                        if (YLoc == 0 && YQuad > 0 && UnlockedQuads[XQuad, YQuad - 1] == false)
                        {
                            _Rotation = 1;
                            return TileType.EdgeGrassBottomCorner;
                        }
                        if (YLoc == 3 && YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad, YQuad + 1] == false)
                        {
                            _Rotation = 0;
                            return TileType.EdgeGrassBottomCorner;
                        }
                        return TileType.EdgeGrassLeft;
                    }

                    // West is unlocked on this path, so only top and bottom edges remain. The top
                    // row facing a locked quad above gives EdgeGrassTop with rotation 0; the
                    // bottom row facing a locked quad below gives rotation 2.
                    if (YQuad > 0)
                    {
                        if (YLoc == 0 && (YQuad - 1 < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad, YQuad - 1] == false))
                        {
                            _Rotation = 0;
                            return TileType.EdgeGrassTop;
                        }
                        if (YLoc == 3 && YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad, YQuad + 1] == false)
                        {
                            _Rotation = 2;
                            return TileType.EdgeGrassTop;
                        }
                    }
                }
                else
                {
                    // Quad column 0 has no west neighbour, so in this case only the bottom edge is
                    // tested.
                    if (YLoc == 3 && YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad, YQuad + 1] == false)
                    {
                        _Rotation = 2;
                        return TileType.EdgeGrassTop;
                    }

                }

                // Inner corners: if north and west are unlocked but the north-west diagonal is
                // locked, the top-left tile gets EdgeGrassInnerCorner with rotation 1. The
                // bottom-left mirror uses south, west and south-west, with rotation 0.
                if (YLoc == 0 && N && W && NW == false)
                {
                    _Rotation = 1;
                    return TileType.EdgeGrassInnerCorner;
                }
                if (YLoc == 3 && S && W && SW == false)
                {
                    _Rotation = 0;
                    return TileType.EdgeGrassInnerCorner;
                }




            }
            else if (XLoc == 3)
            {
                // The right column mirrors the left, with rotations 2 and 3 for the corners and
                // EdgeGrassLeft turned by 2 for the east edge. Example: tile (23,8) is quad (5,2)
                // at offset (3,0). Quads (6,2) and (5,1) are locked, giving EdgeGrassBottomCorner
                // with rotation 2.
                if (XQuad < UnlockedQuads.GetLength(0) - 1)
                {
                    if (YQuad < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad + 1, YQuad] == false)
                    {
                        if (YLoc == 0 && YQuad > 0 && UnlockedQuads[XQuad, YQuad - 1] == false)
                        {
                            _Rotation = 2;
                            return TileType.EdgeGrassBottomCorner;
                        }
                        if (YLoc == 3 && YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad, YQuad + 1] == false)
                        {
                            _Rotation = 3;
                            return TileType.EdgeGrassBottomCorner;
                        }
                        _Rotation = 2;
                        return TileType.EdgeGrassLeft;
                    }
                }
                else if (YLoc == 3 && YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad, YQuad + 1] == false)
                {
                    _Rotation = 2;
                    return TileType.EdgeGrassTop;
                }

                // Reached when east is unlocked, or in the last quad column when no bottom edge
                // applied. The same top and bottom edge tests as the left column follow.
                if (YQuad > 0)
                {
                    if (YLoc == 0 && (YQuad - 1 < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad, YQuad - 1] == false))
                    {
                        _Rotation = 0;
                        return TileType.EdgeGrassTop;
                    }
                    if (YLoc == 3 && YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad, YQuad + 1] == false)
                    {
                        _Rotation = 2;
                        return TileType.EdgeGrassTop;
                    }
                }
                // Inner corners for the right column: a locked north-east diagonal gives rotation
                // 2, and a locked south-east diagonal gives rotation 3.
                if (YLoc == 0 && N && E && NE == false)
                {


                    _Rotation = 2;
                    return TileType.EdgeGrassInnerCorner;


                }
                if (YLoc == 3 && S && E && SE == false)
                {


                    _Rotation = 3;
                    return TileType.EdgeGrassInnerCorner;

                }

            }
            else if (YLoc == 0)
            {
                // Middle columns, offsets 1 and 2, only need top and bottom edges. The top edge
                // keeps the rotation of 0 set earlier.
                if (YQuad > 0 && YQuad - 1 < UnlockedQuads.GetLength(1) && UnlockedQuads[XQuad, YQuad - 1] == false)
                {
                    return TileType.EdgeGrassTop;
                }
            }
            else if (YLoc == 3 && YQuad < UnlockedQuads.GetLength(1) - 1 && UnlockedQuads[XQuad, YQuad + 1] == false)
            {
                _Rotation = 2;
                return TileType.EdgeGrassTop;
            }

            // Interior tiles, and border tiles whose neighbours are all unlocked, are plain grass.
            return TileType.Grass;
        }
        /// <summary>
        /// Replaces the entry list with the one the overworld map layout builds for saving, so
        /// tiles changed on the map become what SaveHomeLayout writes. The quad grid is not
        /// changed.
        /// </summary>
        public void SetUpFromMap()
        {
            homeentries = OverWorldRenderManager.maplayout.GetLayerTwoForSave();
        }

        /// <summary>
        /// Appends a tile with -1 and 0 as the extra HomeEntry arguments, like most fixed entries.
        /// Nothing checks for an existing entry at the location.
        /// </summary>
        public void AddNewTile(Vector2Int location, TileType buildthis)
        {
            homeentries.Add(new HomeEntry(location, buildthis, -1, 0));
        }

        /// <summary>
        /// The scan runs from the end so RemoveAt does not shift entries still to be visited. A
        /// second match throws after the first one found, the later one in the list, has already
        /// been removed. Finding no match throws unless SkipExeptionBecaseForbiddenZone is true, in
        /// which case the call does nothing.
        /// </summary>
        public void RemoveThis(Vector2Int location, bool SkipExeptionBecaseForbiddenZone = false)
        {
            bool found = false;
            for (int i = homeentries.Count - 1; i > -1; i--)
            {
                if (homeentries[i].Location.CompareMatches(location))
                {
                    if (!found)
                    {
                        found = true;
                        homeentries.RemoveAt(i);
                    }
                    else
                    {
                        throw new Exception("There were two tiles in the same place - probably track Ass better to fix this");
                    }
                }
            }
            if (!found && !SkipExeptionBecaseForbiddenZone)
            {
                throw new Exception("This tile wasnt here to remove!");
            }
        }

        /// <summary>
        /// Counts the pens whose location holds no monster, which GetMonsterHere reports as
        /// CharacterType.Count. TotalPensContainingThisTypeOfMonster is set to 0 before the scan.
        /// </summary>
        public int GetEmptyMonsterPens(Player player, Characters.CharacterType monstertryingtoplace, out int TotalPensContainingThisTypeOfMonster)
        {
            TotalPensContainingThisTypeOfMonster = 0;

            int totalpens = 0;
            int IncludesLogan;
            int Posisiotn = 0;
            for (int i = homeentries.Count - 1; i > -1; i--)
            {
                if (homeentries[i].tiletype == TileType.MonsterPen)
                {
                    // Posisiotn is passed by reference to every GetMonsterHere call in the scan,
                    // so whatever value one call leaves in it goes into the next call.
                    Characters.CharacterType thisthing = player.petmonsters.GetMonsterHere(homeentries[i].Location, out IncludesLogan, ref Posisiotn);
                    if (thisthing == Characters.CharacterType.Count)
                    {
                        totalpens++;
                    }
                    else
                    if (player.petmonsters.GetMonsterHere(homeentries[i].Location, out IncludesLogan, ref Posisiotn) == monstertryingtoplace)
                    {
                        int CurrentMonstersInTheRanch = IncludesLogan;
                        int maxpermonsters = player.petmonsters.GetMaxPerPen(monstertryingtoplace, false);
                    }
                }

            }
            return totalpens;
        }
        /// <summary>
        /// Uses the same emptiness test as GetEmptyMonsterPens but returns the empty pens'
        /// locations. They come out in reverse list order because the scan runs from the end.
        /// </summary>
        public List<Vector2Int> GetEmptyMonsterPenLocations(Player player)
        {
            int dummy;
            List<Vector2Int> outlist = new List<Vector2Int>();
            int Posisiotn = 0;
            for (int i = homeentries.Count - 1; i > -1; i--)
            {
                if (homeentries[i].tiletype == TileType.MonsterPen)
                {
                    if (player.petmonsters.GetMonsterHere(homeentries[i].Location, out dummy, ref Posisiotn) == Characters.CharacterType.Count)
                    {
                        outlist.Add(new Vector2Int(homeentries[i].Location));
                    }
                }

            }
            return outlist;
        }

        /// <summary>
        /// Writes in a fixed order that the Reader constructor reads back: entry count, each entry,
        /// quad column count, quad row count, every quad column by column (all rows of column 0
        /// first), and finally UsableYHeight.
        /// </summary>
        public void SaveHomeLayout(Writer writer)
        {
            writer.WriteInt("h", homeentries.Count);
            for (int i = 0; i < homeentries.Count; i++)
            {
                homeentries[i].SaveHomeEntry(writer);
            }

            writer.WriteInt("h", UnlockedQuads.GetLength(0));
            writer.WriteInt("h", UnlockedQuads.GetLength(1));
            for (int QuadXLocation = 0; QuadXLocation < UnlockedQuads.GetLength(0); QuadXLocation++)
            {
                for (int QuadYLocation = 0; QuadYLocation < UnlockedQuads.GetLength(1); QuadYLocation++)
                {
                    writer.WriteBool("h", UnlockedQuads[QuadXLocation, QuadYLocation]);
                }
            }

            // Written through the property, so premium mode stores 53. Saves are read back with
            // this value only from version 39 onward.
            writer.WriteInt("h", UsableYHeight);
        }

        /// <summary>
        /// Loads a saved layout, then applies upgrades chosen by VersionNumberForLoad, which
        /// HomeEntry also receives for each entry.
        /// </summary>
        public HomeLayout(Reader reader, int VersionNumberForLoad)
        {
            int Num = 0;
            reader.ReadInt("h", ref Num);

            homeentries = new List<HomeEntry>();

            for (int i = 0; i < Num; i++)
            {
                homeentries.Add(new HomeEntry(reader, VersionNumberForLoad));
            }
            // The grid that CreateQuads allocates here is replaced by the one read just below, so
            // the saved grid size wins over the current GameFlags sizes.
            CreateQuads();

            int XLength = 0;
            int YLength = 0;


            reader.ReadInt("h", ref XLength);
            reader.ReadInt("h", ref YLength);
            // Sized from the saved counts, so the extra rows from any AddRow calls are restored
            // here.
            UnlockedQuads = new bool[XLength, YLength];
            for (int QuadXLocation = 0; QuadXLocation < XLength; QuadXLocation++)
            {
                for (int QuadYLocation = 0; QuadYLocation < YLength; QuadYLocation++)
                {
                    reader.ReadBool("h", ref UnlockedQuads[QuadXLocation, QuadYLocation]);
                }
            }

            // Below version 8: add an AuctionHouse at quad (1,1), which lands on tile (7,7). If
            // the loaded grid has that quad unlocked, SwitchBuilding removes the pens around it
            // first; if it is locked, AddBuilding clears its trees and unlocks it.
            if (VersionNumberForLoad < 8)
            {
                int XQuadBuild = 1;
                int YQuadBuild = 1;
                if (UnlockedQuads[XQuadBuild, YQuadBuild])
                {
                    SwitchBuilding(XQuadBuild, YQuadBuild, TileType.AuctionHouse);
                }
                else
                {
                    AddBuilding(XQuadBuild, YQuadBuild, TileType.AuctionHouse);
                }
            }

            // Below version 12: the same treatment for a TrackerHouse in quad (6,4). It lands on
            // tile (27,19) and is then moved to (27,18) by the loop at the end of this
            // constructor.
            if (VersionNumberForLoad < 12)
            {
                int XQuadBuild = 6;
                int YQuadBuild = 4;
                if (UnlockedQuads[XQuadBuild, YQuadBuild])
                {
                    SwitchBuilding(XQuadBuild, YQuadBuild, TileType.TrackerHouse);
                }
                else
                {
                    AddBuilding(XQuadBuild, YQuadBuild, TileType.TrackerHouse);
                }
            }

            // Only saves below version 9 get the fixed tree spots cleared.
            if (VersionNumberForLoad < 9)
                StripTree();


            // Reset to 36 before reading. Saves at version 38 or lower carry no height, so they
            // keep 36 and leave GameFlags.HomeSizeY as it was.
            UsableYHeight = 36;
            if (VersionNumberForLoad > 38)
            {
                int tempint = UsableYHeight;
                reader.ReadInt("h", ref tempint);
                UsableYHeight = tempint;

                // Keeps the global tile height in step with the loaded height; 40, for example,
                // gives 52 rows.
                GameFlags.HomeSizeY = UsableYHeight + 12;
            }
            //To fix an oopsie we made, the tracker spawns in the nook near the scrolls in 50% of cases, but we need to move it to accomodate the new Monster Enclave entrance..


            for (int i = 0; i < homeentries.Count; i++)
            {
                // Any TrackerHouse at row 19 moves to row 18, whatever its column. This loop has
                // to come after the version upgrades because the tracker they add is placed at row
                // 19.
                if (homeentries[i].tiletype == TileType.TrackerHouse && homeentries[i].Location.Y == 19)
                {
                    homeentries[i].Location.Y = 18;
                }
            }

        }
        /// <summary>
        /// Puts a building at tile (4*XQuad+3, 4*YQuad+3) in a quad that is already unlocked. Pens
        /// are removed from an 8-by-8 tile square starting at the quad's corner, so two quads each
        /// way; for quad (1,1) that is X and Y from 4 to 11. Each removed pen's location is
        /// recorded in PlayerLiveStats.XC for CheckMonstersAfterLoad.
        /// </summary>
        void SwitchBuilding(int XQuad, int YQuad, TileType newbuilding)
        {
            //remove ALL monster pens within this quad
            for (int i = homeentries.Count - 1; i > -1; i--)
            {
                if (homeentries[i].tiletype == TileType.MonsterPen)
                {
                    if (homeentries[i].Location.X > 4 * XQuad - 1 && homeentries[i].Location.X < 4 * XQuad + 8
                        && homeentries[i].Location.Y > 4 * YQuad - 1 && homeentries[i].Location.Y < 4 * YQuad + 8
                        )
                    {
                        //Technically exploitable - but whatever - wont bother fixing this bug
                        if (PlayerLiveStats.XC == null) { PlayerLiveStats.XC = new List<Vector2Int>(); }
                        PlayerLiveStats.XC.Add(new Vector2Int(homeentries[i].Location));

                        homeentries.RemoveAt(i);
                    }
                }
            }

            // Offset (3,3) in the quad: quad (1,1) gives (7,7), and quad (6,4) gives (27,19).
            homeentries.Add(new HomeEntry(new Vector2Int(XQuad * 4 + 3, YQuad * 4 + 3), newbuilding, -1, 0));
        }

        /// <summary>
        /// Puts a building in a locked quad. Random edge trees sit only on odd tiles, and quads
        /// start on multiples of 4, so offsets 1 and 3 cover every spot the fill uses; those trees
        /// are removed first. The quad is then unlocked through its centre tile, and the building
        /// goes at offset (3,3) as in SwitchBuilding.
        /// </summary>
        void AddBuilding(int XQuad, int YQuad, TileType newbuilding)
        {

            // FIRST, remove trees there
            for (int i = homeentries.Count - 1; i > -1; i--)
            {
                if (homeentries[i].tiletype == TileType.EdgeTree)
                {
                    if (homeentries[i].Location.Y == 4 * YQuad + 1 || homeentries[i].Location.Y == 4 * YQuad + 3)
                    {
                        if (homeentries[i].Location.X == 4 * XQuad + 1 || homeentries[i].Location.X == 4 * XQuad + 3)
                        {
                            homeentries.RemoveAt(i);
                        }
                    }
                }
            }
            //AND unlock it
            ClearForbiddenZone(new Vector2Int(XQuad * 4 + 2, YQuad * 4 + 2));

            homeentries.Add(new HomeEntry(new Vector2Int(XQuad * 4 + 3, YQuad * 4 + 3), newbuilding, -1, 0));
        }

        /// <summary>
        /// Removes EdgeTree entries at four fixed tiles: (5,9), (7,9), (25,19) and (26,19). Entries
        /// of other types at these tiles are kept.
        /// </summary>
        void StripTree()
        {
            for (int i = homeentries.Count - 1; i > -1; i--)
            {
                if (homeentries[i].tiletype == TileType.EdgeTree)
                {
                    if (homeentries[i].Location.Y == 9)
                    {
                        if (homeentries[i].Location.X == 5 || homeentries[i].Location.X == 7)
                        {
                            homeentries.RemoveAt(i);
                        }
                    }
                    if (homeentries[i].Location.Y == 19)
                    {
                        if (homeentries[i].Location.X == 25 || homeentries[i].Location.X == 26)
                        {
                            homeentries.RemoveAt(i);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Must run after the layout and the player's pets are loaded, because it matches pets
        /// against pens recorded in PlayerLiveStats.XC. Each pet standing on a recorded pen moves
        /// to BasementPets. The player then gets 5000 coins per recorded pen plus 50 through
        /// Givepc, so two pens give 10000 coins.
        /// </summary>
        public void CheckMonstersAfterLoad(Player player)
        {
            if (PlayerLiveStats.XC != null && PlayerLiveStats.XC.Count > 0)
            {
                List<Characters.CharacterType> Removed = new List<Characters.CharacterType>();
                for (int i = 0; i < PlayerLiveStats.XC.Count; i++)
                {
                    // Goes backward over the pet list so that RemoveAt(j) leaves the indices still
                    // to be visited unchanged.
                    for (int j = player.petmonsters.pets.Count - 1; j > -1; j--)
                    {
                        //monster is in monsterspen that is now..gonzo
                        //remove it!
                        if (player.petmonsters.pets[j].LocationInOverworld.CompareMatches(PlayerLiveStats.XC[i]))
                        {

                            player.petmonsters.BasementPets.Add(player.petmonsters.pets[j]);
                            Removed.Add(player.petmonsters.pets[j].monster);
                            player.petmonsters.pets.RemoveAt(j);
                        }
                    }
                }

                // Based on the number of recorded pen locations, not on how many pets were moved.
                int IncomeToGive = PlayerLiveStats.XC.Count * 5000;

                player.stats.Givegc(IncomeToGive);
                player.stats.Givepc(50);



                // The longer message, which adds the basement note, is shown when the pets list is
                // not empty after the moves.
                if (player.petmonsters.pets.Count == 0)
                {
                    NotificationState.NotificationStateManager.SayThis = "A new structure has been built on top of one or more of your monsterpens! We are very sorry about this, " + IncomeToGive.ToString() + " coins and 50 Quantonium have been credited to your account!";
                }
                else
                {
                    NotificationState.NotificationStateManager.SayThis = "A new structure has been built on top of one or more of your monsterpens! We are very sorry about this, " + IncomeToGive.ToString() + " coins and 50 Quantonium have been credited to your account!" + "~The monsters that were in the pens have been moved to the basement inside your house.";
                }
                // Reset to a new empty list rather than null; the check at the top handles both.
                PlayerLiveStats.XC = new List<Vector2Int>();
            }
        }
    }
}
