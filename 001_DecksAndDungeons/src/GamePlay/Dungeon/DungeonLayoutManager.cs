/*
 * Holds a tile map as grids of tile renderers and drives their setup, update and drawing. A floor
 * grid and a second grid of items on top are built in one of two ways: from a generated tile
 * description array, which also blocks non-floor cells in the shared map status, or from the
 * player's home layout, whose saved entries are then placed on the second grid with colliders. In
 * the premium PC version a larger border grid surrounds the map, and the intro dungeons swap the
 * tiles for an island world. Each tile renderer owns its animation, colour and components, which
 * it updates and draws after itself.
 */
using Assets.Code.GalvoVio.Collision;
using DecksAndDungeons.DungeonGen;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Dungeon_Data;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Dungeon.Conponents;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld;
using DecksAndDungeons.Overworld.OverworldSelection;
using DecksAndDungeons.Overworld.verWorldRendering;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DecksAndDungeons.TowerIntro.FloatingIsland;

namespace DecksAndDungeons.GamePlay.Dungeon
{
    class DungeonLayoutManager
    {
        /// <summary>
        /// Ground border drawn around the map; it is built only by the first constructor in the
        /// premium PC version, and is null otherwise.
        /// </summary>
        DungeonTileRenderer[,] PC_Groundungeontiles;
        /// <summary>
        /// Floor layer, one renderer per cell; a cell stays null when its description had no floor
        /// type.
        /// </summary>
        DungeonTileRenderer[,] dungeontiles;
        /// <summary>
        /// Items drawn over the floor; null where a cell is empty. It has the same size as the
        /// floor grid, and the loops here rely on that when they use the floor grid's bounds for
        /// both.
        /// </summary>
        DungeonTileRenderer[,] dungeontilesLayerTwo;

        /// <summary>
        /// Descriptions from the first constructor, kept for the dark draw, which reads IsFloor per
        /// cell.
        /// </summary>
        public TileDescription[,] tiles;

         /// <summary>
         /// RGB tint applied by SetToPVPColours.
         /// </summary>
         internal static Vector3 PVPCOlours = new Vector3(1,0.3f,0.8f);

        /// <summary>
        /// Map limits and the shared map status are reset first, so these statics describe
        /// whichever map was built last.
        /// </summary>
        public DungeonLayoutManager(TileDescription[,] _tiles)
        {
            tiles = _tiles;
            int NotXLimit = tiles.GetLength(0);
            int NotYLimit = tiles.GetLength(1);

            TileMath.SetMapLimits(new Vector2Int(0, 0), new Vector2Int(NotXLimit, NotYLimit));
            CurrentMapStatus.CreateMap();

            dungeontiles = new DungeonTileRenderer[NotXLimit, NotYLimit];
            dungeontilesLayerTwo = new DungeonTileRenderer[NotXLimit, NotYLimit];

            for (int j = 0; j < NotYLimit; j++)
            {
                for (int i = 0; i < NotXLimit; i++)
                {
                    // A cell gets a floor renderer when it has a description whose type is not
                    // Count, so Count acts as no tile here. Non-floor cells are also marked
                    // blocked in the map status.
                    if (tiles[i, j] != null && tiles[i, j].tiletype != TileType.Count)
                    {
                        TileType thistile = tiles[i, j].tiletype;
                        dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), tiles[i, j].tiletype, -1, tiles[i, j].Rotation);
                        if (!tiles[i, j].IsFloor)
                        {
                            CurrentMapStatus.BlockThisTile(i, j, true);
                        }
                    }
                    else if (tiles[i, j] == null || tiles[i, j].tiletype != TileType.Count || !tiles[i, j].IsFloor)
                    {
                        // Reached for null cells, which are always blocked, and for cells of type
                        // Count, which are blocked unless the description marks them as floor.
                        CurrentMapStatus.BlockThisTile(i, j, true);
                    }
                    // The second layer is independent of the first, so a cell with no floor type
                    // can still carry one. It passes on the description's forced variant, while
                    // the floor uses -1.
                    if (tiles[i, j] != null && tiles[i, j].tiletypeLayer2 != TileType.Count)
                    {
                        dungeontilesLayerTwo[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), tiles[i, j].tiletypeLayer2, tiles[i, j].ForcedVariant, tiles[i, j].LayerTwoRotation);
                    }
                }
            }

            // Extra and YExtra are the border margins in tiles. They are passed on so corridors
            // are laid at the matching offsets.
            if (DebugFlags.IsPremiumPCVersion)
            {
                int Extra = 15;
                int YExtra = 10;

                // The border adds Extra columns on each side (for example width 20 gives 50
                // columns). Its height is NotYLimit plus YExtra rows on each side.
                PC_Groundungeontiles = new DungeonTileRenderer[NotXLimit + Extra * 2, NotYLimit + YExtra * 2];
                for (int j = 0; j < PC_Groundungeontiles.GetLength(1); j++)
                {
                    for (int i = 0; i < PC_Groundungeontiles.GetLength(0); i++)
                    {

                        // Subtracting the margins maps border index (0,0) to tile (-15,-10), so
                        // border index (15,10) sits under map tile (0,0) in world space.
                        PC_Groundungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i - Extra, j-YExtra), DungeonSurroundings.GetEdgeTile(), -1);
                    }
                }
                Dungenerator.AddCorridoors(PC_Groundungeontiles, tiles, Extra,YExtra);

                // Once created, the island world takes over UpdateDungeonLayoutManager and the
                // four-argument overworld draw, so neither of them touches the tile grids.
                if (GameFlags.SelectedDungeon == DungeonName.IntroToOldMan ||
                    GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
                {
                    islandworld = new IslandWorld();
                }
            }
        }
        /// <summary>
        /// Tints every floor and second-layer tile with the PVP colour and skips null cells.
        /// </summary>
        public void SetToPVPColours()
        {
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontiles[i, j] != null)
                    {
                        dungeontiles[i, j].SetAllColours(PVPCOlours);
                    }
                }
            }
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontilesLayerTwo[i, j] != null)
                    {
                        dungeontilesLayerTwo[i, j].SetAllColours(PVPCOlours);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces every floor renderer with the tile the home layout gives for that cell. The
        /// second layer and the blocked state are left as they are.
        /// </summary>
        public void RebuildForbidenZoneFloor(Player player)
        {
            for (int i = 0; i < dungeontiles.GetLength(0); i++)
            {
                for (int j = 0; j < dungeontiles.GetLength(1); j++)
                {
                    int rotation;
                    TileType tiletype = player.homelayout.GetFloorTile(i, j, out rotation);
                    dungeontiles[i, j] = new DungeonTileRenderer(new Vector2Int(i, j), tiletype, -1, rotation);
                }
            }
        }
        /// <summary>
        /// Tints both layers as locked from row UsableYHeight to the bottom. Every floor cell in
        /// those rows must be non-null.
        /// </summary>
        public void LockAndDarken()
        {
            for (int i = 0; i < dungeontiles.GetLength(0); i++)
            {
                for (int j = HomeLayout.UsableYHeight; j < dungeontiles.GetLength(1); j++)
                {
                    if (j >= HomeLayout.UsableYHeight)
                    {
                        dungeontiles[i, j].LockAndDarken();
                        if (dungeontilesLayerTwo[i, j] != null)
                        {
                            dungeontilesLayerTwo[i, j].LockAndDarken();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a home-area map with every floor cell taken from the home layout and an empty
        /// second layer for SetUpLayerTwoFromPlayerSave to fill. Unlike the other constructor, it
        /// blocks nothing in the map status and keeps no tile descriptions.
        /// </summary>
        public DungeonLayoutManager(int Width, int Height, Player player)
        {
            TileMath.SetMapLimits(new Vector2Int(0, 0), new Vector2Int(Width, Height));
            CurrentMapStatus.CreateMap();

            dungeontiles = new DungeonTileRenderer[Width, Height];
            dungeontilesLayerTwo = new DungeonTileRenderer[Width, Height];

            TileType tiletype = TileType.Floor;
            // The collision set is cleared here only in the overworld set-up state.
            if (Game1.gamestate == GAMESTATE.OverWorldSetUp)
            {
                CollisionSet.Reset();
                tiletype = TileType.Grass;
            }

            // j runs over the width and i over the height, so cells are still indexed [x, y] as in
            // the rest of the class.
            for (int j = 0; j < Width; j++)
            {
                for (int i = 0; i < Height; i++)
                {         
                    int rotation;
                    tiletype = player.homelayout.GetFloorTile(j, i, out rotation);
                    dungeontiles[j, i] = new DungeonTileRenderer(new Vector2Int(j, i), tiletype, -1, rotation);                  
                }
            }

        }
        /// <summary>
        /// Attaches components to every second-layer tile. Tiles made by the constructors start
        /// with a null Dcomponents until this runs.
        /// </summary>
        public void SetUpComponents(Player player)
        {
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontilesLayerTwo[i, j] != null)
                    {
                        dungeontilesLayerTwo[i, j].SetComponents(player);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the second layer from saved home entries. The collision set and the grid are
        /// recreated first, so nothing from an earlier layout remains. Passing null as the layout
        /// to BuildThisTile stops entries from being added to the save again.
        /// </summary>
        public void SetUpLayerTwoFromPlayerSave(HomeLayout homelayout, Player player)
        {
            CollisionSet.Reset();
            dungeontilesLayerTwo = new DungeonTileRenderer[dungeontiles.GetLength(0), dungeontiles.GetLength(1)];

            for (int i = 0; i < homelayout.homeentries.Count; i++)
            {
                BuildThisTile(homelayout.homeentries[i].Location, homelayout.homeentries[i].tiletype, null, player, homelayout.homeentries[i].Variant, homelayout.homeentries[i].Rotation);

                OverWorldRenderManager.maplayout.SetTileType(homelayout.homeentries[i].Location.X, homelayout.homeentries[i].Location.Y, homelayout.homeentries[i].tiletype, true); //put tile on site map to make sure the IsBlocking is correct

                // Every entry gets a collider sized by its tile type; the position is passed by
                // reference, so the size lookup may shift it.
                Vector2 vlocation = TileMath.GetTileToWorldSpace(homelayout.homeentries[i].Location);
                CollisionSet.AddThisToCollisionSet(TileData.GetCollisionSize(homelayout.homeentries[i].tiletype, ref vlocation), vlocation, false,homelayout.homeentries[i].Location);
            }
        }

        /// <summary>
        /// Places one item on the second layer, replacing whatever was in that cell, and gives it
        /// fresh components.
        /// </summary>
        public void BuildThisTile(Vector2Int location, TileType buildthis, HomeLayout homelayout, Player player, int Variant = -1, int Rotation = 0)
        {
            dungeontilesLayerTwo[location.X, location.Y] = new DungeonTileRenderer(location, buildthis, Variant, Rotation);
            dungeontilesLayerTwo[location.X, location.Y].SetComponents(player);
            // The tile is recorded in the save only when a layout is given.
            if (homelayout != null)
            {
                homelayout.AddNewTile(location, buildthis);
            }
            // A blocking tile gets a collider, which is stored on the renderer together with its
            // tile location.
            if (TileData.IsBlocking(buildthis))
            {
                Vector2 Loc = TileMath.GetTileToWorldSpace(location);
                dungeontilesLayerTwo[location.X, location.Y].scollider = CollisionSet.AddThisToCollisionSet(TileData.GetCollisionSize(buildthis, ref Loc), Loc, false,location);
                dungeontilesLayerTwo[location.X, location.Y].scollider.TileLocation = new Vector2Int(location);
            }
        }
        /// <summary>
        /// Clears a second-layer cell and its save entry. In a forbidden zone, unless direct
        /// control is on, it clears the whole aligned 4x4 block. For example, location (6,9) gives
        /// XStart 4 and YStart 8, so columns 4 to 7 and rows 8 to 11 are cleared. That block must
        /// lie inside the grid.
        /// </summary>
        public void RemoveThisTile(Vector2Int location, HomeLayout homelayout, bool IsForbideenZone)
        {
            if (IsForbideenZone && !DebugFlags.IsUsingDirectControl)
            {
                int XStart = location.X / 4 * 4;
                int YStart = location.Y / 4 * 4;
                for (int i = XStart; i < XStart + 4; i++)
                {
                    for (int j = YStart; j < YStart + 4; j++)
                    {
                        homelayout.RemoveThis(new Vector2Int(i, j), true);
                        dungeontilesLayerTwo[i, j] = null;
                    }
                }
            }
            else
            {
                homelayout.RemoveThis(location, false);
                dungeontilesLayerTwo[location.X, location.Y] = null;
            }
        }
        /// <summary>
        /// Calls CheckMonster with true on every monster pen component of every second-layer tile.
        /// </summary>
        public void ScrubMonsterPens(Player player)
        {
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontilesLayerTwo[i, j] != null)
                    {
                        if (dungeontilesLayerTwo[i, j].Dcomponents.Count > 0)
                        {
                            for (int c = 0; c < dungeontilesLayerTwo[i, j].Dcomponents.Count; c++)
                            {
                                if (dungeontilesLayerTwo[i, j].Dcomponents[c].componenttype == ComponentType.MonsterPen)
                                {
                                    (dungeontilesLayerTwo[i, j].Dcomponents[c] as MonsterPenMonsterComponent).CheckMonster(player, true);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// With Darkness 0.5, ordinary cells get (0.7, 0.7, 1). Rows at or below UsableYHeight get
        /// (0.65, 0.3, 0.6) when the camera has the extra base. At Darkness 0 those rows get (1,
        /// 0.5, 0.5), the same tint that LockAndDarken uses.
        /// </summary>
        public void SetDarkness(float Darkness)
        {
            float Change = 0.6f;
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontiles[i, j] != null)
                    {
                        if (j >= HomeLayout.UsableYHeight && DecksAndDungeons.Overworld.OverWorldCamera.HasExtraBaseForIncreasingMapSize)
                        {
                            dungeontiles[i, j].SetAllColours(1 - Darkness * 0.7f, 0.5f - Darkness * 0.4f, 0.5f + Darkness * 0.2f);
                        }
                        else
                        {
                            dungeontiles[i, j].SetAllColours(1 - Darkness * (Change), 1 - Darkness * (Change), 1f);
                        }
                    }
                    if (dungeontilesLayerTwo[i, j] != null)
                    {
                        if (j >= HomeLayout.UsableYHeight && DecksAndDungeons.Overworld.OverWorldCamera.HasExtraBaseForIncreasingMapSize)
                        {
                            dungeontilesLayerTwo[i, j].SetAllColours(1 - Darkness * 0.7f, 0.5f - Darkness * 0.4f, 0.5f + Darkness * 0.2f);
                        }
                        else
                        {
                            dungeontilesLayerTwo[i, j].SetAllColours(1 - Darkness * (Change), 1 - Darkness * (Change), 1f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When an island world exists it replaces all tile updates. Otherwise the border is
        /// updated first, then the second layer and the floor, cell by cell.
        /// </summary>
        public void UpdateDungeonLayoutManager(float DeltaTime)
        {
            if (islandworld != null)
            {
                islandworld.UpdateIslaneWorld(DeltaTime);
                return;
            }
            if (PC_Groundungeontiles != null)
            {
                for (int j = 0; j < PC_Groundungeontiles.GetLength(1); j++)
                {
                    for (int i = 0; i < PC_Groundungeontiles.GetLength(0); i++)
                    {
                        if (PC_Groundungeontiles[i, j] != null)
                        {
                            PC_Groundungeontiles[i, j].UpdateDungeonTileRenderer(DeltaTime);
                        }
                    }
                }
            }
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontilesLayerTwo[i, j] != null)
                    {
                        // While a tree is being switched to a monster pen, the selected tile is
                        // not updated here; DrawDungeonLayoutManagerSelectedTimeInOverworld draws
                        // it separately.
                        if (OverworldManager.overworldmode != OverworldMode.SwitchTreeToMonsterPen || i != OverworldSelectManager.SelectedTile.X || j != OverworldSelectManager.SelectedTile.Y)
                        {
                            dungeontilesLayerTwo[i, j].UpdateDungeonTileRenderer(DeltaTime);
                        }
                    }
                    if (dungeontiles[i, j] != null)
                    {
                        dungeontiles[i, j].UpdateDungeonTileRenderer(DeltaTime);
                    }
                }
            }
        }
        /// <summary>
        /// Needs PC_Groundungeontiles, which exists only after the premium PC build in the first
        /// constructor.
        /// </summary>
        public void PrePCDrawDungeonLayoutManager()
        {

            for (int j = 0; j < PC_Groundungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < PC_Groundungeontiles.GetLength(0); i++)
                {
                    if (PC_Groundungeontiles[i, j] != null)
                    {
                        PC_Groundungeontiles[i, j].DrawDungeonTileRenderer();
                    }
                }
            }
        }
        /// <summary>
        /// Every floor tile is submitted before any second-layer tile, so items come after the
        /// floor in the same batch.
        /// </summary>
        public void DrawDungeonLayoutManager()
        {
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontiles[i, j] != null)
                    {
                        dungeontiles[i, j].DrawDungeonTileRenderer();
                    }
                }
            }
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontilesLayerTwo[i, j] != null)
                    {
                        dungeontilesLayerTwo[i, j].DrawDungeonTileRenderer();
                    }
                }
            }
        }
        /// <summary>
        /// Walks the cells of AttackHUD.AttackLocations, which must match the tiles grid in size.
        /// Non-floor cells are always drawn as black silhouettes. Floor cells get a shadow square
        /// only when they are not attack locations.
        /// </summary>
        public void DrawDungeonLayoutManagerDark()
        {   
            for (int i = 0; i < AttackHUD.AttackLocations.GetLength(0); i++)
            {
                for (int j = 0; j < AttackHUD.AttackLocations.GetLength(1); j++)
                {
                    if (!AttackHUD.AttackLocations[i, j].IsAttackLoc)
                    {
                        // The shadow square is static, so all instances share it. It is made on
                        // first use and is one tile in size.
                        if (DarkShadow == null)
                        {
                            DarkShadow = new GameObject();
                            DarkShadow.DrawRect = Game1.WhitePixelRect;
                            DarkShadow.SetDrawOriginToCentre();
                            DarkShadow.SetAllColours(0f, 0f, 0f);
                            DarkShadow.SetAlpha(0.4f);
                            DarkShadow.scale = TileMath.TileSize;
                        }
                        // The 0.4 alpha set at creation is replaced by DrakestDungeonAlpha on each
                        // draw.
                        if (tiles[i, j].IsFloor)
                        {
                            DarkShadow.SetAlpha(GameFlags.DrakestDungeonAlpha);
                            DarkShadow.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(i, j));
                            DarkShadow.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
                        }
                        else if (!tiles[i, j].IsFloor)
                        {
                            if (dungeontiles[i, j] != null)
                            {
                                dungeontiles[i, j].DrawDarkDungeonTileRenderer();
                            }
                            if (dungeontilesLayerTwo[i, j] != null)
                            {
                                dungeontilesLayerTwo[i, j].DrawDarkDungeonTileRenderer();
                            }
                        }
                    }
                    else
                    {
                        // Floor cells that are attack locations draw nothing here.
                        if (!tiles[i, j].IsFloor)
                        {
                            if (dungeontiles[i, j] != null)
                            {
                                dungeontiles[i, j].DrawDarkDungeonTileRenderer();
                            }
                            if (dungeontilesLayerTwo[i, j] != null)
                            {
                                dungeontilesLayerTwo[i, j].DrawDarkDungeonTileRenderer();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws in two passes split at a world Y. A StartDraw of -1 is the first pass: it draws
        /// the floor from row FloorStart unless SkipFloor is set, plus the second-layer tiles at or
        /// below EndDraw. An EndDraw of -1 draws only second-layer tiles with Y greater than
        /// StartDraw. When neither value is -1, every second-layer tile passes the Y tests.
        /// </summary>
        public void DrawDungeonLayoutManagerInOverworld(float StartDraw, float EndDraw,int FloorStart=0, bool SkipFloor=false)
        {
            if (islandworld != null)
            {
                // The island world is drawn only when StartDraw is -1 or less.
                if (StartDraw > -1)
                {
                    return;
                }
                islandworld.DrawIslaneWorld();
                return;
            }
            if (StartDraw == -1 && !SkipFloor)
            {
                for (int j = FloorStart; j < dungeontiles.GetLength(1); j++)
                {
                    for (int i = 0; i < dungeontiles.GetLength(0); i++)
                    {
                        if (dungeontiles[i, j] != null)
                        {
                            dungeontiles[i, j].DrawDungeonTileRenderer();
                        }
                    }
                }
            }
            for (int j = FloorStart; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontilesLayerTwo[i, j] != null)
                    {
                        // Example: StartDraw -1 with EndDraw 300 draws tiles with Y of 300 or
                        // less, and StartDraw 300 with EndDraw -1 draws those with Y greater than
                        // 300.
                        if (StartDraw == -1 && EndDraw < dungeontilesLayerTwo[i, j].vLocation.Y)
                        {
                        }
                        else if (!(StartDraw >= dungeontilesLayerTwo[i, j].vLocation.Y && EndDraw == -1))
                        {
                            if (OverworldManager.overworldmode != OverworldMode.SwitchTreeToMonsterPen || i != OverworldSelectManager.SelectedTile.X || j != OverworldSelectManager.SelectedTile.Y)
                            {
                                dungeontilesLayerTwo[i, j].DrawDungeonTileRenderer();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the split version, this does not check floor cells for null, so every floor cell
        /// must be filled, as the home-layout constructor does.
        /// </summary>
        public void DrawDungeonLayoutManagerInOverworld()
        {
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    {
                        dungeontiles[i, j].DrawDungeonTileRenderer();
                    }
                }
            }
            for (int j = 0; j < dungeontiles.GetLength(1); j++)
            {
                for (int i = 0; i < dungeontiles.GetLength(0); i++)
                {
                    if (dungeontilesLayerTwo[i, j] != null)
                    {
                        if (OverworldManager.overworldmode != OverworldMode.SwitchTreeToMonsterPen || i != OverworldSelectManager.SelectedTile.X || j != OverworldSelectManager.SelectedTile.Y)
                        {
                            dungeontilesLayerTwo[i, j].DrawDungeonTileRenderer();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Highlights the selected tile in tree-to-monster-pen mode. It draws a blue copy at 0.4
        /// alpha, then a white copy whose alpha follows FlashingAlpha.Medium, both on
        /// pointspritebatch03. X must be 0 or more, and Y is not checked. The tile is left tinted
        /// white afterwards.
        /// </summary>
        public void DrawDungeonLayoutManagerSelectedTimeInOverworld()
        {
            if (OverworldManager.overworldmode == OverworldMode.SwitchTreeToMonsterPen && OverworldSelectManager.SelectedTile.X>=0 && dungeontilesLayerTwo[OverworldSelectManager.SelectedTile.X, OverworldSelectManager.SelectedTile.Y] != null)
            {
                dungeontilesLayerTwo[OverworldSelectManager.SelectedTile.X, OverworldSelectManager.SelectedTile.Y].SetAllColours(0f,0f,1f);
                dungeontilesLayerTwo[OverworldSelectManager.SelectedTile.X, OverworldSelectManager.SelectedTile.Y].DrawDungeonTileRenderer(AssetContainer.pointspritebatch03, 0.4f);
                dungeontilesLayerTwo[OverworldSelectManager.SelectedTile.X, OverworldSelectManager.SelectedTile.Y].SetAllColours(1f, 1f, 1f);
                dungeontilesLayerTwo[OverworldSelectManager.SelectedTile.X, OverworldSelectManager.SelectedTile.Y].DrawDungeonTileRenderer(AssetContainer.pointspritebatch03, 0.3f + FlashingAlpha.Medium.fAlpha * 0.4f);
            }
        }

        /// <summary>
        /// Set only for the intro dungeons in the premium PC build.
        /// </summary>
        IslandWorld islandworld;
        static GameObject DarkShadow;
    }

    /// <summary>
    /// One drawable tile: its sprite rectangle, rotation and optional animation come from its tile
    /// info, and it holds the components that live on it.
    /// </summary>
    class DungeonTileRenderer : AnimatedGameObject
    {
        Texture2D DrawWIthThis;
        public List<DungeonComponentBase> Dcomponents;
        public DecksAndDungeons.DungeonTiles.TileType thistile;
        public Vector2Int tileloc;
        public int VariantSelected;
        /// <summary>
        /// Set by BuildThisTile for blocking tiles and null otherwise.
        /// </summary>
        public Assets.Code.GalvoVio.Collision.S_SimpleCollider scollider;
        bool LockedAndDarkened;
        /// <summary>
        /// Variant is passed by reference to GetRectangle, and the value it holds afterwards is
        /// kept in VariantSelected. _Rotation counts quarter turns, so 1 gives π/2 and 2 gives π.
        /// Tile info with Frames above 0 sets up an animation with its frame count and rate.
        /// </summary>
        public DungeonTileRenderer(Vector2Int _tileloc, DecksAndDungeons.DungeonTiles.TileType _thistile, int Variant=-1, int _Rotation=0)
        {
            thistile = _thistile;
            tileloc = new Vector2Int(_tileloc);
            TileInfo thistileinfo = TileData.GetThisTileInfo(thistile);

            DrawRect = thistileinfo.GetRectangle(Game1.Rnd, ref Variant);
            VariantSelected = Variant;

            SetDrawOriginToCentre();

            vLocation = TileMath.GetTileToWorldSpace(tileloc);
            DrawWIthThis = thistileinfo.DrawTexture;
            if (thistileinfo.UsingCustomOrigin)
            {
                DrawOrigin = thistileinfo.Origin;
            }
            if (_Rotation != 0)
            {
                Rotation = (float)(Math.PI/2d) * _Rotation;
            }
            IsAnimating = false;
            if (thistileinfo.Frames > 0)
            {
                IsAnimating = true;
                this.SetUpSimpleAnimation(thistileinfo.Frames, thistileinfo.FrameRate, 1);
            }
        }
        /// <summary>
        /// Replaces any existing components with a new list built for this tile's type.
        /// </summary>
        public void SetComponents(Player player)
        {
            Dcomponents = DComponentData.GetComponents(tileloc, thistile, player);
        }
        /// <summary>
        /// Sets the locked flag and tints the tile (1, 0.5, 0.5).
        /// </summary>
        public void LockAndDarken()
        {
            LockedAndDarkened = true;
            this.SetAllColours(1,0.5f,0.5f);
        }
        public void UpdateDungeonTileRenderer(float DeltaTime)
        {
            if (IsAnimating)
            {
                this.UpdateAnimation(DeltaTime);
            }
            if (Dcomponents != null)
            {
                // The loop walks backwards so RemoveAt does not skip the next component. A
                // component is dropped when its update returns true.
                for (int i = Dcomponents.Count - 1; i > -1; i--)
                {
                    if (Dcomponents[i].UpdateDungeonComponent(DeltaTime))
                    {
                        Dcomponents.RemoveAt(i);
                    }
                }
            }
        }
        public void DrawDungeonTileRenderer()
        {
            DrawDungeonTileRenderer(AssetContainer.pointspritebatch);
        }
        /// <summary>
        /// Components are drawn after the tile, at the tile's world location and in the same batch.
        /// ALphaMult scales only the tile's own alpha.
        /// </summary>
        public void DrawDungeonTileRenderer(SpriteBatch DraWithThisBatch, float ALphaMult = 1f)
        {
            this.WorldOffsetDraw(DraWithThisBatch, DrawWIthThis, fAlpha * ALphaMult);
            if (Dcomponents != null)
            {
                for (int i = 0; i < Dcomponents.Count; i++)
                {
                    Dcomponents[i].DrawDungeonComponent(this.vLocation, DraWithThisBatch);
                }
            }


        }
        /// <summary>
        /// Draws the tile shape in black with its alpha scaled by DrakestDungeonAlpha, always on
        /// pointspritebatch.
        /// </summary>
        public void DrawDarkDungeonTileRenderer()
        {
            this.WorldOffsetDraw(AssetContainer.pointspritebatch, DrawWIthThis, vLocation, scale, Rotation, DrawRect, fAlpha * GameFlags.DrakestDungeonAlpha, Color.Black, false);
        }

    }
}
