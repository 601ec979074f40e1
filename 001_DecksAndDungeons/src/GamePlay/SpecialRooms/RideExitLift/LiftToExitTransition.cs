/*
 * Plays a timed lift ride out of the current floor, driven by a timer that the update method
 * advances each frame. On the first update the hero is added to the exit. After 0.5 seconds the
 * lift sound starts. After 1 second the exit animation starts and a fade to black begins. When the
 * blackout is fully opaque, the lift flag is cleared, the next floor is created and the update
 * returns true. Each step is guarded by its own flag, so each runs once per instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Objects;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Cards;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.Data;
using DecksAndDungeons.PlayerDir.ch;
using DecksAndDungeons.Audio;

namespace DecksAndDungeons.GamePlay.SpecialRooms.RideExitLift
{
    class LiftToExitTransition
    {
        bool HasStarted;
        float Timer;
        bool DoneFloorSwitch;
        BlackOut blackout;
        bool HeroAdded;
        bool StartedSOund;

        public LiftToExitTransition()
        {
            blackout = new BlackOut(768);
            // Starts invisible so nothing is covered until the fade begins after one second.
            blackout.SetAlpha(0);
        }

        public bool UpdateLiftToExitTransition(Player player,float DeltaTime)
        {

            //for hero

            if (HeroAdded == false)
            {
                HeroAdded = true;
                CurrentMapStatus.AddHeroToExit();
            }

            Timer += DeltaTime;

            if (Timer > 0.5 && StartedSOund == false)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.LiftStart, 0, 1);
                StartedSOund = true;
            }
            if (Timer > 1.0f && HasStarted == false)
            {

               
                HasStarted = true;
                CurrentMapStatus.StartRogueExitAnimation();
                // The fade to black is given a 2-second colour delay, so the screen only darkens
                // well after the exit animation has begun.
                blackout.SetAlpha(false, 1f, 0,1);
                blackout.SetColourDelay(2);
              
            }

            blackout.UpdateColours(DeltaTime);

            // Exact comparison with 1: the floor switch happens once the fade has fully finished.
            // Only that frame returns true; later calls return false because DoneFloorSwitch stays
            // set.
            if (blackout.fAlpha == 1 && DoneFloorSwitch == false)
            {
                DoneFloorSwitch = true;
                player.livestats.GoingToNextFloorOnLift = false;
                MapSeedData.CreateNextFloor(player);
                return true;
            }

            return false;
        }

        public void DrawLiftToExitTransition()
        {
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
        }
    }
}
