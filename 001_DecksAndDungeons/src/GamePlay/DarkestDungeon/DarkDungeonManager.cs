/*
 * Lays a grid of black, tile-sized squares over the dungeon and its surroundings when the current
 * map is a darkness map, then lightens the squares near the hero and around torches every frame.
 * DarkDungeonManager builds the grid once in its constructor and then passes update, torch and
 * draw calls on to every DarkObject, returning at once when the grid was never built. Each
 * DarkObject keeps a TileAndAlpha entry for every torch that reaches it. Each update first resets
 * the square's alpha from the hero's distance and then lets each torch subtract from that value,
 * so the lighting is worked out fresh each frame rather than built up. AddTorch relies on the
 * constructor having built the grid.
 */
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.MapStatus;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Objects;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.GamePlay.DarkestDungeon
{
    class DarkDungeonManager
    {
        /// <summary>
        /// Grid indexed by tile plus margin: index x holds the square for tile x - WIDENESS, and
        /// index y the square for tile y - HIGHNESS.
        /// </summary>
        private DarkObject[,] darkobject;
        private List<TileItem_Or_Effect> titem;
        private bool Active;
        /// <summary>
        /// Extra squares beyond the dungeon's tiles, so the darkness also covers 15 tiles to the
        /// left and right and 10 tiles above and below.
        /// </summary>
        private int WIDENESS = 15, HIGHNESS = 10;
        public DarkDungeonManager(DungeonLayoutManager dungeonmanager)
        {
            // Stays false unless every nested condition holds; the three public methods return at
            // once while it is false, so darkobject is never read while null.
            Active = false;
            if (MapScreen.MapSeedData.CurrentLayout != null)
            {
                if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
                {
                    if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.Normal  && !PlayerDir.PlayerLiveStats.IsDoingTracker)
                    {
                        if (MapScreen.MapSeedData.GetIsDarkness())
                        {
                            Active = true;
                            int TilesWide = dungeonmanager.tiles.GetLength(0);
                            int TilesHigh = dungeonmanager.tiles.GetLength(1);

                            // Example: a 20 by 12 tile dungeon gives a 50 by 32 grid, covering
                            // tiles -15 to 34 across and -10 to 21 down.
                            darkobject = new DarkObject[TilesWide + WIDENESS * 2, TilesHigh + (HIGHNESS * 2)];

                            for (int y = 0; y < darkobject.GetLength(1); y++)
                            {
                                for (int x = 0; x < darkobject.GetLength(0); x++)
                                {
                                    darkobject[x, y] = new DarkObject(new GalvoVio.Vector2Int(x - WIDENESS, y - HIGHNESS));
                                }
                            }
                        }
                    }
                }
            }
        }

        public void UpdateDarkDungeonManager(float DeltaTime, HeroManager heromanager)
        {
            if (!Active)
            { return; }

            for (int y = 0; y < darkobject.GetLength(1); y++)
            {
                for (int x = 0; x < darkobject.GetLength(0); x++)
                {
                    // The hero's tile comes from the static HeroManager.herorenderer, not from the
                    // heromanager argument.
                    darkobject[x, y].UpdateDarkObject(HeroManager.herorenderer.CurrentlyOnThisTile);
                }
            }
        }


        public void AddTorch(TileItem_Or_Effect titem)
        {
            if (!Active)
            { return; }

            // Covers offsets -1 to 2 across and -2 to 1 down, a 4 by 4 block around the torch's
            // tile; squares outside the grid are skipped.
            for (int y = -2; y < 2; y ++)
            {
                for (int x =-1; x < 3; x ++)
                {
                    int X = titem.ParentLocation.X + x + WIDENESS;
                    int Y = titem.ParentLocation.Y + y + HIGHNESS;
                    if (X >= 0 && X < darkobject.GetLength(0))
                    {
                        if (Y >= 0 && Y < darkobject.GetLength(1))
                        {
                            // The distance factor is the offset length divided by 3: the torch's
                            // own square gets 0, and offset (2, 1) gets about 0.745, which
                            // TileAndAlpha turns into a darkness cut of 1 and about 0.255.
                            darkobject[X, Y].AddStaticTorch(titem, new Vector2(x,y).Length() / 3);
                        }
                    }

                }
            }
        }

        public void DrawDarkDungeonManager()
        {
            if (!Active)
            { return; }

            for (int y = 0; y < darkobject.GetLength(1); y++)
            {
                for (int x = 0; x < darkobject.GetLength(0); x++)
                {
                    darkobject[x, y].DrawDarkObject();
                }
            }
        }
    }
    /// <summary>
    /// One black square the size of a tile, centred on its tile, with an orange Copy drawn beneath
    /// it; the square's alpha sets the darkness and Copy's alpha sets the glow.
    /// </summary>
    class DarkObject : GameObject
    {
        Vector2Int Location;
        Vector2 loc;
        List<TileAndAlpha> titems;
        GameObject Copy;
        public DarkObject(GalvoVio.Vector2Int _Location)
        {
            Location = new GalvoVio.Vector2Int(_Location);
            vLocation = TileMath.GetTileToWorldSpace(Location);
            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();
            scale = TileMath.TileSize;
            SetAllColours(0, 0, 0);
            // Float form of the tile coordinate, used to measure the distance to the hero.
            loc = new Vector2(_Location.X, _Location.Y);
            titems = new List<TileAndAlpha>();
            Copy = new GameObject(this);
            Copy.SetAllColours(1, 0.5f, 0);
        }

        public void AddStaticTorch(TileItem_Or_Effect titemm, float Distance)
        {
            titems.Add(new TileAndAlpha(titemm, Distance));
        }

        public void UpdateDarkObject(Vector2Int herolocation)
        {
            // Within 3 tiles of the hero on both axes, alpha is distance / 3: the hero's own
            // square gets 0 (clear), a square 3 tiles straight away gets 1 (dark), and a square 2
            // tiles off on each axis gets about 0.94.
            if (Math.Abs(Location.X - herolocation.X) <= 3)
            {
                if (Math.Abs(Location.Y - herolocation.Y) <= 3)
                {
                    Vector2 v = new Vector2(herolocation.X, herolocation.Y);
                    float l = (loc - v).Length();
                    SetAlpha(l / 3);
                    Copy.SetAlpha(0);
                }
                else
                {
                    SetAlpha(1);
                }
            }
            else
            {
                SetAlpha(1);
            }


            // Runs after the hero-based alpha is set, so each torch subtracts from a fresh value
            // every frame; the loop walks backwards so that removing a torch whose lifetimer is
            // disabled does not skip the next entry.
            for (int i = titems.Count - 1; i > -1; i--)
            {
                if (titems[i].UpdateTileAndAlpha(ref fAlpha))
                {
                    titems.RemoveAt(i);
                }
                // The glow pulses with FlashingAlpha.Medium: a flash value of 1 gives 0.2 * (0.2 +
                // 1) = 0.24.
                Copy.SetAlpha(0.2f * ((FlashingAlpha.Medium.fAlpha * 0.2f) + 1));
            }
        }

        public void DrawDarkObject()
        {
            for (int i = titems.Count - 1; i > -1; i--)
            {
            }

            if (Copy.fAlpha > 0)   //we do this for the blending!
            {
                Copy.WorldOffsetDraw(AssetContainer.pointspritebatchGameplayLayer02, AssetContainer.SpriteSheet);
            }
            WorldOffsetDraw(AssetContainer.pointspritebatchGameplayLayer02, AssetContainer.SpriteSheet);
        }
    }

    /// <summary>
    /// Links one torch to one square, together with the distance factor that AddTorch worked out
    /// for it.
    /// </summary>
    class TileAndAlpha
    {
        TileItem_Or_Effect titem;
        float ALPHA;

        public TileAndAlpha(TileItem_Or_Effect _titem, float _ALPHA)
        {
            titem = _titem;
            ALPHA = _ALPHA;
        }

        /// <summary>
        /// Returns true when the torch's lifetimer is disabled, so the caller drops the entry;
        /// otherwise it lowers Alpha by 1 minus the distance factor and stops at 0. For example,
        /// alpha 0.8 with a factor of 0.745 loses 0.255 and ends at 0.545, and a second torch on
        /// the same square subtracts again.
        /// </summary>
        public bool UpdateTileAndAlpha(ref float Alpha)
        {
            if (titem.lifetimer.HasBeenDisabled)
            { return true; }

            Alpha -= (1 - ALPHA);
            if (Alpha < 0)
            {
                Alpha = 0;
            }
            return false;
        }

        public void DrawTileAndAlpha()
        {

        }

    }

}
