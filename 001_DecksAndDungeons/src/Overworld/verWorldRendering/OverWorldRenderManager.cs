/*
 * Owns the overworld's home-map rendering. It builds a DungeonLayoutManager sized to the home grid
 * from the player's saved layout and forwards build, remove, update and draw calls to it, adding
 * the one-piece floor on the premium PC build. Each construction also replaces the static
 * MapLayout with a fresh one. Each update first runs any pending monster-pen scrub, then advances
 * the layout and applies the current night darkness.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
using GalvoVio.Input;

using DecksAndDungeons.Audio;
using DecksAndDungeons.Cards;
using DecksAndDungeons.DeckManagement;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Overworld.NightTime;
using DecksAndDungeons.PlayerDir.HomeTown;

namespace DecksAndDungeons.Overworld.verWorldRendering
{
    class OverWorldRenderManager
    {
        DungeonLayoutManager dungeonlayout;
        internal static MapLayout maplayout;

        OnePieceFloor onepiecefloor;

        public OverWorldRenderManager(Player player)
        {
            // Set first, so every layout built below sees a 32-pixel tile size.
            TileMath.TileSize = 32f;
            maplayout = new MapLayout(GameFlags.HomeSizeX, GameFlags.HomeSizeY);
            dungeonlayout = new DungeonLayoutManager(GameFlags.HomeSizeX, GameFlags.HomeSizeY, player);
            dungeonlayout.SetUpLayerTwoFromPlayerSave(player.homelayout, player);
            dungeonlayout.SetUpComponents(player);

            dungeonlayout.LockAndDarken();

            if (DebugFlags.IsPremiumPCVersion == true)
            {
                onepiecefloor = new OnePieceFloor();
            }

            
        }

        public void RebuildForbidenZoneFloor(Player player)
        {
            dungeonlayout.RebuildForbidenZoneFloor(player);
        }

        

        public void UpdateOverWorldRenderManager(float DeltaTime, Player player)
        {
            // One-shot global request, cleared before the scrub runs.
            if(GameFlags.ScrubAllMonsterPens)
            {
                GameFlags.ScrubAllMonsterPens = false;
                dungeonlayout.ScrubMonsterPens(player);
            }


            dungeonlayout.UpdateDungeonLayoutManager(DeltaTime);

          

            // Darkness follows NightTimeManager.NightTimeValue on every frame.
            dungeonlayout.SetDarkness(Overworld.NightTime.NightTimeManager.NightTimeValue);




            
          
            
        }



        public void BuildThisTile(TileType buildthis, Vector2Int location, HomeLayout homelayout, Player player)
        {
            dungeonlayout.BuildThisTile(location, buildthis,homelayout, player);

            
        }

        public void RemoveThisTile(Vector2Int location,HomeLayout homelayout, bool IsForbideenZone)
        {
            dungeonlayout.RemoveThisTile(location, homelayout, IsForbideenZone);
        }

        public void DrawOverWorldRenderManager()
        {
            dungeonlayout.DrawDungeonLayoutManagerInOverworld();


            
        }

        public void DrawOverWorldRenderManager(float StartDraw, float EndDraw)
        {


            



            // A StartDraw of −1 marks the first pass: the floor is drawn beneath the layout, and
            // the layout is told about this pass through its last argument.
            if (StartDraw == -1)
            {
                if (onepiecefloor != null)
                {
                    onepiecefloor.DrawOnePieceFloor();
                }
            }

            

            dungeonlayout.DrawDungeonLayoutManagerInOverworld(StartDraw, EndDraw, 0, StartDraw == -1f);
            

            
        }

        public void DrawOverWorldSelectedTile()
        {
            dungeonlayout.DrawDungeonLayoutManagerSelectedTimeInOverworld();
        }

    }
}
