/*
 * Plays the hero walking through a door and then starts the move to gameplay setup. Before Start
 * or StartWalking is called, the update only ticks an idle hero renderer, and the draw shows a
 * closed door with the hero standing in front of it. After that, the combined hero-and-door
 * animation runs, with sounds tied to particular frames. When the animation ends, a timer runs,
 * and once it passes 1, or whenever a forced exit is asked for, TryExit sets the next game state
 * and fades the screen. The premium PC flag decides which of the two draw methods actually draws.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.Characters;
using GalvoVio;

namespace DecksAndDungeons.TowerIntro
{
    class HeroAndDoor
    {
        AnimatedGameObject HeroDoor;
        SimpleEnemyRenderer herorenderer;
        GameObject Door;

        bool Started;
        float Timer;


        float NotchOffset;

        /// <summary>
        /// When this is true, only DrawConsoleVersion draws and DrawHeroAndDoor does nothing. When
        /// it is false, the reverse holds.
        /// </summary>
        bool WillWorldOffsetDraw;
        public HeroAndDoor(float _NotchOffset)
        {
            WillWorldOffsetDraw = DebugFlags.IsPremiumPCVersion;
            NotchOffset = _NotchOffset;

            HeroDoor = new AnimatedGameObject();
            HeroDoor.DrawRect = new Rectangle(0, 848, 82, 80);
            HeroDoor.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
            HeroDoor.SetUpSimpleAnimation(20, 0.2f, 1);
            HeroDoor.PlayOnlyOnce = true;
            // The door sprite gets the same origin below, so the animation and the plain door line
            // up when one replaces the other.
            HeroDoor.DrawOrigin.Y = 44;


            herorenderer = new SimpleEnemyRenderer(CharacterType.Hero, true, 0, false);

            Door = new GameObject(HeroDoor);
            Door.DrawRect = new Rectangle(1577, 848, 82, 80);
            Door.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
            Door.DrawOrigin.Y = 44;

            // Both origins are shifted by 16 times the ratio minus 16. A ratio of 1 adds nothing,
            // and a ratio of 1.5 adds 8.
            float Move = 16;
            Move *= Galvovio.ScreenRationReductionMultiplier.Y;
            Move -= 16;

            HeroDoor.DrawOrigin.Y += Move;
            Door.DrawOrigin.Y += Move;
        }

        public void Start()
        {
            // Only the first call plays the turn sound. StartWalking sets the same flag without
            // playing it.
            if (!Started)
            {
                Started = true;
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Turn, 0, 0.2f, 0);
            }
        }

        public void StartWalking()
        {
            Started = true;
        }

        public void UpdateHeroAndDoor(float DeltaTime, Player player, bool TryForceExit)
        {
            if (Started)
            {
                int PreviousFrameCheck = HeroDoor.Frame;
                HeroDoor.UpdateAnimation(DeltaTime);

                // Sounds fire only when the frame index changes, so each one plays once on
                // entering its frame and not on every update while that frame is shown.
                if (PreviousFrameCheck != HeroDoor.Frame)
                {
                    if (HeroDoor.Frame == 1 || HeroDoor.Frame == 5
                        || HeroDoor.Frame == 12 || HeroDoor.Frame == 16)
                    {
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Walk, 0, 0.2f, 0);
                    }

                    if (HeroDoor.Frame == 8)
                    {
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.DoorSqueak, 0, 1f, 0);
                    }

                    if (HeroDoor.Frame == 19)
                    {
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.DoorClose, 0.5f, 1f, 0);
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.DoorClose, -1f, 1f, 0);
                    }
                }

                // check for exit
                if (HeroDoor.AnimationFinished || TryForceExit)
                {
                    // The timer only advances after the animation has finished, which gives a wait
                    // of just over 1 in DeltaTime units. A forced exit skips the wait.
                    Timer += DeltaTime;

                    if (Timer > 1 || TryForceExit)
                    {
                        TryExit(player);
                    }
                }
            }
            else
            {
                // A forced exit works even before the walk has started.
                if (TryForceExit)
                {
                    TryExit(player);
                }
                herorenderer.UpdateSimpleEnemyRenderer(DeltaTime);
            }
        }

        void TryExit(Player player)
        {
            // check for exit
            if (Game1.GetNextGameState() != GAMESTATE.GamePlaySetUp)
            {
                // The check against the current next state keeps later calls from restarting the
                // fade and resetting DoBoss once the exit has begun.
                Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                Game1.screenfade.BeginFade(true, 2.5f, -1);
                player.livestats.DoBoss = false;
            }
        }

        public void DrawConsoleVersion(bool DrawPerson)
        {
            if (WillWorldOffsetDraw)
            {
                // This path uses a fixed spot, not the world-origin placement in DrawHeroAndDoor.
                // DrawPerson chooses between the animated hero-and-door sprite and the plain door.
                HeroDoor.vLocation = new Vector2(353, 10);
                if (DrawPerson)
                {
                    HeroDoor.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonSheet);

                }
                else
                {
                    Door.vLocation = HeroDoor.vLocation;
                    Door.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonSheet);
                }
            }
        }

        public void DrawHeroAndDoor(Vector3 Extra)
        {
            if (!WillWorldOffsetDraw)
            {
                // The position follows the world origin, moved left by the notch offset and raised
                // by 73 scaled pixels plus Extra.Y. The X and Z of Extra are not used.
                HeroDoor.vLocation.X = Galvovio.WorldOriginandScale.X - NotchOffset;
                HeroDoor.vLocation.Y = Galvovio.WorldOriginandScale.Y;
                HeroDoor.vLocation.Y -= 73 * Galvovio.ScreenRationReductionMultiplier.Y;
                HeroDoor.vLocation.Y -= Extra.Y;

                if (Started)
                {
                    HeroDoor.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonSheet);
                }
                else
                {
                    // Before the walk starts, the plain door and the idle hero are drawn at the
                    // same spot, with the hero's origin Y set to 4.
                    Door.vLocation = HeroDoor.vLocation;
                    Door.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonSheet);

                    herorenderer.vLocation = HeroDoor.vLocation;
                    herorenderer.DrawOrigin.Y = 4;
                    herorenderer.WorldDrawSimpleEnemyRenderer(AssetContainer.pointspritebatch);
                }
            }
        }
    }
}
