/*
 * Keeps the home map's layer-two occupancy grid. Each cell records its tile type and whether it is
 * a single cell, the parent of a multi-cell building, or a child pointing back to a parent.
 * BuildThis and SetTileType spread a building over the footprint given by TileData, offset so that
 * FootPrintOrigin lands on the parent cell. SoldThis uses the same offsets from the parent to
 * clear every cell of the building and to remove collision for blocking tiles. GetLayerTwoForSave
 * flattens the grid into HomeEntry records for every non-child cell.
 */
using System.Collections.Generic;

using GalvoVio;

using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.HomeTown;
using System.Runtime.CompilerServices;

namespace DecksAndDungeons.Overworld.verWorldRendering
{
    class MapLayout
    {
        /// <summary>
        /// Indexed as [x, y]; every cell holds an entry from construction onward, and building or
        /// selling replaces or resets entries.
        /// </summary>
        MapLayoutEntry[,] layoutentries;

        public MapLayout(int Width, int Height)
        {
            layoutentries = new MapLayoutEntry[Width, Height];

            for (int y = 0; y < Height; ++y)
            {
                for (int x = 0; x < Width; ++x)
                {
                    layoutentries[x, y] = new MapLayoutEntry();
                }
            }
        }

        /// <summary>
        /// Places a tile with its parent at Location; the footprint must fit inside the grid,
        /// because no bounds check is made here and an index past an edge throws.
        /// </summary>
        public void BuildThis(Vector2Int Location, TileType tiletobuild)
        {
            TileInfo tileinfo = TileData.GetThisTileInfo(tiletobuild);


            if (tileinfo.FootPrintSize == null)
            {
                
                layoutentries[Location.X, Location.Y].IsChild = false;
                layoutentries[Location.X, Location.Y].tiletype = tiletobuild;
                layoutentries[Location.X, Location.Y].IsParent_NotCoded = false;
            }
            else
            {
                // Each footprint cell is Location + (x, y) − FootPrintOrigin; e.g. size (2, 3)
                // with origin (1, 2) placed at (10, 10) covers x 9 to 10 and y 8 to 10.
                Vector2Int Divergance = tileinfo.FootPrintOrigin;

                for (int x = 0; x < tileinfo.FootPrintSize.X; ++x)
                {
                    for (int y = 0; y < tileinfo.FootPrintSize.Y; ++y)
                    {
                      
                            int XLoc = Location.X + x - Divergance.X;
                            int YLoc = Location.Y + y - Divergance.Y;

                            layoutentries[XLoc, YLoc] = new MapLayoutEntry();
                            layoutentries[XLoc, YLoc].IsChild = true;
                            layoutentries[XLoc,  YLoc].tiletype = tiletobuild;
                            layoutentries[XLoc,  YLoc].SetParentLocation(Location);
                        
                    }
                }

                // When the origin lies inside the footprint, the loop has just made the parent
                // cell a child as well, so it is turned back into the parent here.
                layoutentries[Location.X, Location.Y].IsChild = false;
                layoutentries[Location.X, Location.Y].tiletype = tiletobuild;
                layoutentries[Location.X, Location.Y].IsParent_NotCoded = true;

            }
        }

        /// <summary>
        /// Sells a tile. In a forbidden zone outside direct control, the whole aligned 4×4 block
        /// around it is cleared; e.g. (9, 6) rounds down to (8, 4) and clears x 8 to 11 and y 4 to
        /// 7.
        /// </summary>
        public void SoldThis(Vector2Int Location, bool IsForbidenZone)
        {
            if (IsForbidenZone && (DebugFlags.IsUsingDirectControl == false))
            {
                int XLoc, YLoc;
                XLoc = (Location.X / 4) * 4;
                YLoc = (Location.Y / 4) * 4;

                for (int x = XLoc; x < XLoc + 4; x++)
                {
                    for (int y = YLoc; y < YLoc + 4; y++)
                    {
                        SoldThis(new Vector2Int(x,y));
                    }
                }
            }
            else
            {
                SoldThis(Location);
            }

            
        }

        /// <summary>
        /// Clears the whole building that owns this cell, from whichever footprint cell was picked:
        /// a child is resolved to its parent and the footprint is walked from there, while a single
        /// cell just becomes Empty.
        /// </summary>
        public void SoldThis(Vector2Int Location)
        {




            if ((layoutentries[Location.X, Location.Y].IsChild) || (layoutentries[Location.X, Location.Y].IsParent_NotCoded))
            {
                TileInfo tileinfo = TileData.GetThisTileInfo(layoutentries[Location.X, Location.Y].tiletype);

                Vector2Int Divergance = tileinfo.FootPrintOrigin;

                Vector2Int VParentLocation = new Vector2Int(Location);

                if (layoutentries[Location.X, Location.Y].IsChild == true)
                {
                    VParentLocation = layoutentries[Location.X, Location.Y].GetParentLocation();
                }

                // Only blocking tile types have collision to remove.
                if (TileData.IsBlocking(layoutentries[Location.X, Location.Y].tiletype) == true)
                {
                    // Collision is removed across the whole footprint.
                    for (int x = 0; x < tileinfo.FootPrintSize.X; ++x)
                    {
                        for (int y = 0; y < tileinfo.FootPrintSize.Y; ++y)
                        {
                            Assets.Code.GalvoVio.Collision.CollisionSet.RemoveThisCollision(new Vector2Int(VParentLocation.X + x - Divergance.X, VParentLocation.Y + y - Divergance.Y));
                        }
                    }
                }

                // Every footprint cell, the parent included, is reset to an empty single cell.
                for (int x = 0; x < tileinfo.FootPrintSize.X; ++x)
                {
                    for (int y = 0; y < tileinfo.FootPrintSize.Y; ++y)
                    {
                        

                        int XLoc = VParentLocation.X + x - Divergance.X;
                        int YLoc = VParentLocation.Y + y - Divergance.Y;

                        layoutentries[XLoc, YLoc].IsParent_NotCoded = false;
                        layoutentries[XLoc, YLoc].IsChild = false;
                        layoutentries[XLoc, YLoc].tiletype = TileType.Empty;
                        layoutentries[XLoc, YLoc].SetParentLocation(null);
                    }
                }
            }
            else
            {
                layoutentries[Location.X, Location.Y].IsChild = false;
                layoutentries[Location.X, Location.Y].tiletype = TileType.Empty;
            }

            
        } 

        public MapLayoutEntry GetLayoutEntry(Vector2Int Location)
        {
            // Returns null for locations outside TileMath's play area; the int overload below
            // makes no such check.
            if (DecksAndDungeons.GamePlay.TileMath.ThisIsInThePlayArea(Location))
            {
                return layoutentries[Location.X, Location.Y];
            }
            else
            {
                return null;
            }
            
        }

        public MapLayoutEntry GetLayoutEntry(int XLoc, int YLoc)
        {
            return layoutentries[XLoc, YLoc];
        }

        /// <summary>
        /// Sets a cell's type and makes it a non-child. With CreateChildren and a footprint, the
        /// cell is flagged as parent and the other footprint cells become its children; cells at
        /// index 0 or past the far edge on either axis are left untouched.
        /// </summary>
        public void SetTileType(int XLoc, int YLoc, TileType tiletype, bool CreateChildren = false)
        {
            layoutentries[XLoc, YLoc].tiletype = tiletype;
            layoutentries[XLoc, YLoc].SetParentLocation(null);

            if (CreateChildren)
            {
                TileInfo tileinfo = TileData.GetThisTileInfo(tiletype);

                if (tileinfo.FootPrintSize != null)
                {
                    Vector2Int Divergance = tileinfo.FootPrintOrigin;

                    for (int x = 0; x < tileinfo.FootPrintSize.X; ++x)
                    {
                        for (int y = 0; y < tileinfo.FootPrintSize.Y; ++y)
                        {
                            int CheckX = (XLoc + x) - Divergance.X;
                            int CheckY = (YLoc + y) - Divergance.Y;

                            if (CheckX == XLoc && CheckY == YLoc)
                            {
                                layoutentries[CheckX, CheckY].IsParent_NotCoded = true;
                            }
                            else if (CheckX > 0 && CheckX < layoutentries.GetLength(0) && CheckY > 0 && CheckY < layoutentries.GetLength(1))
                            {
                                layoutentries[CheckX, CheckY] = new MapLayoutEntry();
                                layoutentries[CheckX, CheckY].IsChild = true;
                                layoutentries[CheckX, CheckY].tiletype = tiletype;
                                layoutentries[CheckX, CheckY].SetParentLocation(new Vector2Int(XLoc,YLoc));
                            }
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null ParentLocation makes the cell a non-child; otherwise the cell becomes a child of
        /// a copy of that location.
        /// </summary>
        public void SetTileType(int XLoc, int YLoc, TileType tiletype, Vector2Int ParentLocation)
        {
            layoutentries[XLoc, YLoc].tiletype = tiletype;
            layoutentries[XLoc, YLoc].SetParentLocation(ParentLocation);
        }

        /// <summary>
        /// Lists every non-child cell, Empty ones included, so a multi-cell building is saved once
        /// at its parent cell and its children are left out.
        /// </summary>
        public List<HomeEntry> GetLayerTwoForSave()
        {
            List<HomeEntry> returnemtries = new List<HomeEntry>();

            for (int x = 0; x < layoutentries.GetLength(0); ++x)
            {
                for (int y = 0; y < layoutentries.GetLength(1); ++y)
                {
                    if (layoutentries[x, y] != null)
                    {
                        if (layoutentries[x, y].IsChild == false)
                        {
                            returnemtries.Add(new HomeEntry(new Vector2Int(x, y), layoutentries[x, y].tiletype,-1,0));
                        }
                    }
                }
            }


            return returnemtries;
        }



    }


    /// <summary>
    /// One grid cell; SetParentLocation keeps IsChild in step with ParentLocation, though callers
    /// also set IsChild directly.
    /// </summary>
    class MapLayoutEntry
    {
        public TileType tiletype;

        Vector2Int ParentLocation;

        public bool IsChild, IsParent_NotCoded;

        public MapLayoutEntry()
        {
            tiletype = TileType.Empty;
        }

        /// <summary>
        /// Stores a copy of the location, so later changes to the caller's vector do not move the
        /// recorded parent.
        /// </summary>
        public void SetParentLocation(Vector2Int _ParentLoc)
        {
            if (_ParentLoc != null)
            {
                ParentLocation = new Vector2Int(_ParentLoc);
                IsChild = true;
            }
            else
            {
                ParentLocation = null;
                IsChild = false;
            }
        }

        public Vector2Int GetParentLocation()
        {
            return ParentLocation;
        }
    }

}
