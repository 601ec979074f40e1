/*
 * Runs the chest room reward. The constructor works out a coin amount from the floor and the
 * selected dungeon. Each update plays the chest reveal, pays the coins once and returns true only
 * on the frame the player taps to leave.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.GamePlay.SpecialRooms.Xtra;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.Results.ChestReveal;
using Microsoft.Xna.Framework;
using GalvoVio;
using System;

namespace DecksAndDungeons.GamePlay.ChestRoom
{
    class ChestRoomManager
    {
        /// <summary>
        /// Exited and WorldLoc hold the view in place after leaving. HasStarted and Pause gate the
        /// opening delay. Coinsss holds the reward until it is paid.
        /// </summary>
        bool Exited;
        Vector3 WorldLoc;
        bool HasStarted;
        
        RevealingChestManager revealingchest;

        int Coinsss;
        ChestCoinLerper coins;

        float Pause;
        public ChestRoomManager(Player player)
        {
           
            // Each floor has a base amount plus a step per selected dungeon: floor 0 is 50 + 25,
            // floor 1 is 150 + 100, floor 2 is 250 + 125, floor 3 is 400 + 150, and floor 4 is 550
            // + 200. For example, floor 1 with SelectedDungeon 2 gives 150 + 200 = 350. Any other
            // floor throws.
            Coinsss = 50;
            if (MapSeedData.CurrentFloor == 0)
            {
                Coinsss += (int) GameFlags.SelectedDungeon * 25;
            }
            else if (MapSeedData.CurrentFloor == 1)
            {
                Coinsss = 150;
                Coinsss += (int)GameFlags.SelectedDungeon * 100;
            }
            else if (MapSeedData.CurrentFloor == 2)
            {
                Coinsss = 250;
                Coinsss += (int)GameFlags.SelectedDungeon * 125;
            }
            else if (MapSeedData.CurrentFloor == 3)
            {
                Coinsss = 400;
                Coinsss += (int)GameFlags.SelectedDungeon * 150;
            }
            else if (MapSeedData.CurrentFloor == 4)
            {
                Coinsss = 550;
                Coinsss += (int)GameFlags.SelectedDungeon * 200;
            }

            else
            {
                throw new Exception("oihsdf");
            }

            coins = new ChestCoinLerper(player, Coinsss, 150);
            revealingchest = new RevealingChestManager(RewardType.Coin, Coinsss, player, false);
            
        }
        public bool UpdateChestRoomManager(float DeltaTime, Player player)
        {
            // Until a tap or half a second has passed, the chest is updated with zero elapsed
            // time, so it stays still.
            if (HasStarted == false)
            {
                Pause += DeltaTime;
                if (revealingchest.CheckForTaps(player) || Pause > 0.5f)
                {
                    HasStarted = true;
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.Chest);
                }
                else
                {
                    revealingchest.UpdateRevealingChestManager(0, true, player);
                    return false;
                }
                
            }

            // Gold is paid once, when the chest's lerp drops below 1. Zeroing Coinsss keeps later
            // frames from paying it again.
            if (Coinsss > 0)
            {
                if (revealingchest.slerper.CurrentValue < 1)
                {
                    player.stats.Givegc(Coinsss);
                    player.livestats.inventory_CollectedThisRun.AddGold(Coinsss);
                    Coinsss = 0;
                }
            }

            

            coins.UpdateChestCoinLerper(DeltaTime, player);
            if (Exited == false)
            {
                revealingchest.UpdateRevealingChestManager(DeltaTime, true, player);
                // Leaving needs the lerp to be exactly 0 plus a tap or the first input pressed;
                // the world origin is saved at that moment.
                if (revealingchest.slerper.CurrentValue == 0)
                {
                    if ((player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.PressedThisFrame[0]))
                    {
                        WorldLoc = Galvovio.WorldOriginandScale;
                        Exited = true;
                        return true;
                    }
                }
            }
            else
            {
                // After exit, the saved origin is written back every frame.
                Galvovio.WorldOriginandScale = WorldLoc;

            }
            return false;


        }

        public void DrawChestRoomManager()
        {
            revealingchest.DrawRevealingChestManager();
            coins.DrawChestCoinLerper();
        }
    }
}
