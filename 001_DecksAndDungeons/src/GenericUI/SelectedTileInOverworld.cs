/*
 * Shows a grid of coloured cells over the overworld marking the footprint of a tile type, one cell
 * per footprint tile. SetUp sizes the grid from TileData, and SetLocation places each cell 32
 * units per tile away from the footprint origin. SetUpForBuy then checks each cell against the
 * map, forbidden zone and paths. It reports the results through the static flags on
 * OverworldSelectManager and the static IsForbiddenZone shared by all instances.
 */
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld;
using DecksAndDungeons.Overworld.OverworldSelection;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.Overworld.verWorldRendering;
using GalvoVio;

namespace DecksAndDungeons.GenericUI
{
    class SelectedTileInOverworld
    {
        SelectionTile[,] selectiontiles;



        Vector2 Location;

        Vector2Int Origin;

        /// <summary>
        /// Static and cleared by every SetUp, so it reflects whichever instance was set up last.
        /// </summary>
        internal static bool IsForbiddenZone = false;

        public SelectedTileInOverworld(TileType tiletype, bool _IsForbiddenZone)
        {
            if (_IsForbiddenZone == true)
            {
                tiletype = TileType.ForbiddenZoneBuyFootprint;

                if (DebugFlags.IsUsingDirectControl == true)
                    tiletype = TileType.EdgeTree;
            }



            // Must come before the assignment below, because SetUp clears IsForbiddenZone.
            SetUp(tiletype);

            IsForbiddenZone = _IsForbiddenZone;

        }

        public void SetUpForBuy(TileType __tiletype, Vector2Int BuildLocation, Player player)
        {

            SetUp(__tiletype);


            // Cleared before the scan so the flags describe only this footprint; any cell below
            // can set them back to true.
            OverworldSelectManager.ATileIsBlocked = false;

            OverworldSelectManager.ATileIsBlockedByAnUnsellable=false;

            //GetLocation
            SetLocation(TileMath.GetTileToWorldSpace(BuildLocation), BuildLocation);

            //SetColour/Viewable/Non

            for (int i = 0; i < selectiontiles.GetLength(0); i++)
            {
                for (int j = 0; j < selectiontiles.GetLength(1); j++)
                {

                    if (TileMath.ThisIsInThePlayArea(selectiontiles[i, j].TileLocation) == true)
                    {
                        //Is the layout Entry
                        MapLayoutEntry layoutentry = OverWorldRenderManager.maplayout.GetLayoutEntry(selectiontiles[i, j].TileLocation);


                       // Because && binds tighter than ||, a cell is blocked by a non-empty layout
                       // entry, by the forbidden zone, or by a path.
                       if (layoutentry != null && layoutentry.tiletype != TileType.Empty||
                           (player.homelayout.IsThisTileInTheForbiddenZone(selectiontiles[i, j].TileLocation) == true  || PathCollision.IsThisOnAPath(selectiontiles[i, j].TileLocation.X, selectiontiles[i, j].TileLocation.Y)))
                        {
                            selectiontiles[i, j].SetBlocked();
                            OverworldSelectManager.ATileIsBlocked = true;

                            // A cell blocked only by the forbidden zone or a path has no layout
                            // entry and counts as unsellable.
                            if (layoutentry == null || TileData.CanThisBeSold(layoutentry.tiletype)==false)
                            {
                                OverworldSelectManager.ATileIsBlockedByAnUnsellable=true;
                            }

                        }

                        if (player.homelayout.IsThisTileInTheForbiddenZone(selectiontiles[i, j].TileLocation) == true)
                        {

                            OverworldSelectManager.ATileIsBlocked = true;
                            OverworldSelectManager.ATileIsBlockedByAnUnsellable = true;
                            IsForbiddenZone = true;
                            
                        }
                    }
                    else
                    {
                        // Cells outside the play area block the placement but are not SetBlocked,
                        // so they keep the normal blue tint.
                        OverworldSelectManager.ATileIsBlocked = true;
                    }

                }
            }

        }

        private void SetUp(TileType tiletype)
        {

            IsForbiddenZone = false;

            TileInfo tileinfo = TileData.GetThisTileInfo( tiletype);


            // A type with no footprint gets a single tile with its origin at (0,0).
            if (tileinfo.FootPrintSize == null)
            {
                Origin = new Vector2Int(0, 0);
                selectiontiles = new SelectionTile[1, 1];
                selectiontiles[0, 0] = new SelectionTile();
                return;
            }

            // Cell [i, j] maps to tile offset (i - Origin.X, j - Origin.Y), so the origin cell
            // sits on the build tile.
            Origin = tileinfo.FootPrintOrigin;
            //Set array size
            selectiontiles = new SelectionTile[tileinfo.FootPrintSize.X, tileinfo.FootPrintSize.Y];

            //fill array

            for (int i = 0; i < selectiontiles.GetLength(0); i++)
            {

                for (int j = 0; j < selectiontiles.GetLength(1); j++)
                {

                    selectiontiles[i, j] = new SelectionTile();

                }

            }

        }

        public void SetLocation(Vector2 _Location, Vector2Int RootTileLocation)
        {

            // E.g. origin (1,0) with root tile (10,5): cell [0,1] gets TileLocation (9,6) and sits
            // 32 left and 32 × ratio lower than _Location.
            if (Origin != null)
            {
                for (int i = 0; i < selectiontiles.GetLength(0); i++)
                {

                    for (int j = 0; j < selectiontiles.GetLength(1); j++)
                    {
                        selectiontiles[i, j].vLocation = _Location;

                        selectiontiles[i, j].vLocation.X += 32 * (i - Origin.X);
                        selectiontiles[i, j].vLocation.Y += 32 * Galvovio.ScreenRatioUpwardsMultiplier.Y * (j - Origin.Y);

                        selectiontiles[i, j].TileLocation = RootTileLocation + new Vector2Int(i - Origin.X, j - Origin.Y);

                    }
                }
            }
            else
            {
                selectiontiles[0, 0].vLocation = _Location;
            }


        }

        public void UpdateSelectedTileInOverworld(float DeltaTime)
        {



        }

        public void DrawSelectedTileInOverworld()
        {
            for (int i = 0; i < selectiontiles.GetLength(0); i++)
            {

                for (int j = 0; j < selectiontiles.GetLength(1); j++)
                {

                    selectiontiles[i, j].DrawSelectionTile();

                }

            }
        }

    }

    class SelectionTile : GameObject
    {

        GameObject Frame;
        public Vector2Int TileLocation;

        bool IsBlocked = false;

        /// <summary>
        /// The colour and alpha set first are overridden at the end, leaving a free cell as
        /// 0.3-alpha blue; SetBlocked switches it to 0.6-alpha red.
        /// </summary>
        public SelectionTile()
        {

            DrawRect = Game1.WhitePixelRect;

            SetDrawOriginToCentre();

            SetAlpha(0.5f);

            // A 31-unit square on the 32-unit grid of SetLocation leaves a one-unit gap between
            // neighbouring cells.
            scale = 31;

            SetAllColours(1, 0, 0);


            Frame = new GameObject();
            Frame.DrawRect = new Rectangle(176, 176, 96, 96);
            Frame.SetDrawOriginToCentre();


            IsBlocked = false;

            SetAlpha(0.3f);
            SetAllColours(0, 0, 0.6f);

        }

        public void SetBlocked()
        {
            SetAlpha(0.6f);
            IsBlocked = true;

            SetAllColours(1, 0, 0);
        }

        public void DrawSelectionTile()
        {

            WorldOffsetDraw(DecksAndDungeons.AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet);

            // Copied on every draw so the frame follows the cell after SetLocation moves it.
            Frame.vLocation = vLocation;

            Frame.WorldOffsetDraw(DecksAndDungeons.AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet);

        }

    }
}
