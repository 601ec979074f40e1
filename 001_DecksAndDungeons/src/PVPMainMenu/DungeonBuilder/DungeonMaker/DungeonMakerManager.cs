/*
 * Steps the player through generating a dungeon layout for each room of the temporary PVP army.
 * Each room gets a live preview built from a fresh random seed. Randomize replaces the preview
 * with another seed, and Confirm stores the seed and moves to the next room. After the last room
 * the seeds and the dungeon appearance are written into the temporary state, the screen fades to
 * black, and the update reports done. DungeonRenderingAndMakingThing builds a whole gameplay scene
 * from one seed, so the same seed gives the same dungeon.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.DNGMN;
using DecksAndDungeons.PlayerDir.PVP;
using DecksAndDungeons.PlayerDir;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder.DungeonMaker
{
    class DungeonMakerManager
    {
        MakerButtons makerbuttons;
        int ThisRoom=0;
        DungeonRenderingAndMakingThing dungeonandstuff;
        bool Exiting = false;
        BlackOut blackout;
        /// <summary>
        /// One seed per confirmed room, in room order, so index i holds room i's seed.
        /// </summary>
        List<int> Seeds;
        public DungeonMakerManager(Player player)
        {
            Seeds = new List<int>();

            blackout = new BlackOut();
            blackout.SetAlpha(false,0.3f, 1, 0);

            makerbuttons = new MakerButtons(ThisRoom,player.pvpstuff.temp_Cstate.GetTotalRoomsForSTring());
            PlayerLiveStats.GameMode = GameType.PVPTest;

            // Seeds are drawn from 0 to 99998.
            dungeonandstuff = new DungeonRenderingAndMakingThing(Game1.Rnd.Next(0, 99999), player, player.pvpstuff.temp_Cstate, ThisRoom, true);

        }
        public bool UpdateDungeonMakerManager(float DeltaTime,Player player)
        {
            blackout.UpdateColours(DeltaTime);
            if (!Exiting)
            {
                makerbuttons.UpdateMakerButtons(player, DeltaTime, out bool Randomize, out bool Confirm);
                if (Randomize)
                {
                    dungeonandstuff = new DungeonRenderingAndMakingThing(Game1.Rnd.Next(0, 99999), player, player.pvpstuff.temp_Cstate, ThisRoom, true);
                }
                else if (Confirm)
                {
                    // Example with three rooms: after the third confirm ThisRoom is 3, which
                    // reaches the total and ends the process.
                    ThisRoom++;
                    Seeds.Add(dungeonandstuff.Seed);

                    if (ThisRoom >= player.pvpstuff.temp_Cstate.GetTotalRoomsForSTring())
                    {
                        Exiting = true;
                        // The exit waits for this fade to bring fAlpha to 1.
                        blackout.SetAlpha(false, 0.3f, 0, 1);

                        player.pvpstuff.temp_Cstate.SetSeeds(Seeds);


                        player.pvpstuff.temp_Cstate.MaxDungeonAppearance = player.pvpstuff.MaxDungeonAppearance;

                    }
                    else
                    {

                        makerbuttons = new MakerButtons(ThisRoom, player.pvpstuff.temp_Cstate.GetTotalRoomsForSTring());

                        dungeonandstuff = new DungeonRenderingAndMakingThing(Game1.Rnd.Next(0, 99999), player, player.pvpstuff.temp_Cstate, ThisRoom, true);
                    }
                }
            }
            else if (blackout.fAlpha == 1)
            {
                return true;
            }

            // The preview keeps updating during the exit fade.
            dungeonandstuff.UpdateDungeonRenderingAndMakingThing(player,DeltaTime);
            

            return false;
        }
        public void DrawDungeonMakerManager()
        {
            dungeonandstuff.DrawDungeonRenderingAndMakingThing();
            makerbuttons.DrawMakerButtons(Vector2.Zero);

            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
        }

    }
    /// <summary>
    /// Builds and runs a non-interactive gameplay scene for one room (layout, camera, hero, enemies
    /// and items) from a single seed.
    /// </summary>
    class DungeonRenderingAndMakingThing
    {
        GamePlay.Enemies.EnemyManager enemymanager;
        GamePlay.Items.ItemsManager itemsmanager;
        GamePlay.Dungeon.DungeonLayoutManager dungeonlayout;
        GamePlay.Camera.CameraManager cameramanager;
        public int Seed;
        GamePlay.Hero.HeroManager heromanager;
        public DungeonRenderingAndMakingThing(int RandomSeed, Player player, CStatus cstate, int ThisRoom, bool UseCstateForWave, bool IsPreview=false)
        {
            Seed = RandomSeed;

            System.Random rnd = new System.Random(Seed);

            // The room's enemy count sizes the layout, the enemy wave and the items.
            int EnemeyCount = cstate.GetEnemiesInThisRoom(ThisRoom).Count;

            dungeonlayout = Dungenerator.CreateDungeon(rnd, 0, player, EnemeyCount);

            cameramanager = new GamePlay.Camera.CameraManager(false, false);
            cameramanager.ForceZoomToMax = true;

            // Reseeding makes the hero, enemies and items draw the same sequence for a given seed,
            // however many numbers the layout generation used.
            rnd = new System.Random(Seed);
            heromanager = new GamePlay.Hero.HeroManager(null,player, rnd,true);

            // Sets the global game mode as a side effect, overwriting whatever the caller set
            // before.
            if(IsPreview)
            {
                PlayerLiveStats.GameMode = GameType.PVP;
            }
            else
            {
                PlayerLiveStats.GameMode = GameType.PVPTest;
            }


            // Chooses whether the wave comes from the given state or from the player's temporary
            // state.
            if (UseCstateForWave)
            {
                enemymanager = new GamePlay.Enemies.EnemyManager(player, rnd, EnemeyCount, 0, cstate, ThisRoom);
            }
            else
            {
                enemymanager = new GamePlay.Enemies.EnemyManager(player, rnd, EnemeyCount, 0, player.pvpstuff.temp_Cstate, ThisRoom);
            }

            // Items depend on whether the enemies have spores, so the enemy manager must be built
            // first.
            bool HasSpores = enemymanager.GetHasSpores();
            itemsmanager = new GamePlay.Items.ItemsManager(player, EnemeyCount, rnd, HasSpores);

            cameramanager.SetMaximumZoom(true);

            // The particle manager is a shared static, created here only if it does not exist yet.
            if(GamePlay.GamePlayManager.particlemanager==null)
            {
                GamePlay.GamePlayManager.particlemanager = new GamePlay.Particles.ParticleManager();
            }
        }
        public void UpdateDungeonRenderingAndMakingThing(Player player,float DeltaTime)
        {
            dungeonlayout.UpdateDungeonLayoutManager(DeltaTime);
            cameramanager.UpdateCamera(player,DeltaTime);
            enemymanager.UpdateEnemyManager(DeltaTime, false);
            itemsmanager.UpdateItemsManager(DeltaTime);
            bool HeroFlag = false;
            heromanager.UpdateHeroManager(player, DeltaTime, false, false, ref HeroFlag);

            if(GamePlay.GamePlayManager.particlemanager!=null)
            {
                GamePlay.GamePlayManager.particlemanager.UpdateParticleManager(DeltaTime);
            }

        }
        public void DrawDungeonRenderingAndMakingThing()
        {
            // The layout is drawn first, so enemies, items, the hero and particles appear on top
            // of it.
            dungeonlayout.DrawDungeonLayoutManager();
            enemymanager.DrawEnemyManager(false);
            itemsmanager.DrawItemsManager();
            heromanager.DrawHeroManager(false);

            if (GamePlay.GamePlayManager.particlemanager != null)
            {
                GamePlay.GamePlayManager.particlemanager.DrawParticleManager();
            }
        }

    }

}
