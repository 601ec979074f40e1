/*
 * Drives the stamina gauge. FatigueManager reads the player's energy each frame and turns it into
 * a 0..1 fullness. It eases that value with a lerper and hands the result to a StaminaBarTube,
 * which it positions and draws. A second lerper slides the whole gauge in from the left when it is
 * created and back out during exit. Bubble and Bubbles animate small rising particles whose height
 * limit scales with fullness. When FeatureFlags.InGameStaminaDisabled is set, update and draw both
 * return early.
 */
using DecksAndDungeons.GamePlay.Deck;
using GalvoVio;
using GalvoVio.Lerp;
using GalvoVio.Objects;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace DecksAndDungeons.GamePlay.HUD.Fatigue
{
    /// <summary>
    /// A single particle that rises from y 0 and sways sideways by a sine offset. Once it passes a
    /// ceiling set by fullness, it respawns at the bottom.
    /// </summary>
    class Bubble : GameObject
    {
        float Speed;
        SinSocillator oscilator;
        public Bubble(float _Scale)
        {
            scale = _Scale;
            bActive = true;
            SetUp();
        }
        /// <summary>
        /// Re-randomises every property, so it also serves as the respawn step. Next(0, 3) yields
        /// 0, 1 or 2, which picks a 4, 2 or 1 pixel sprite.
        /// </summary>
        void SetUp()
        {
            int Ran = Game1.Rnd.Next(0, 3);

            oscilator = new SinSocillator(MathStuff.getRandomFloat(0.2f, 0.6f),
                MathStuff.getRandomFloat(1, 4));
            switch (Ran)
            {
                case 0:
                    {
                        DrawRect = new Rectangle(975, 544, 4, 4);
                        break;
                    }
                case 1:
                    {
                        DrawRect = new Rectangle(980, 544, 2, 2);
                        break;
                    }
                default:
                    {
                        DrawRect = new Rectangle(983, 544, 1, 1);
                        break;
                    }
            }
            Speed = MathStuff.getRandomFloat(30, 90);
            SetDrawOriginToCentre();
            // The horizontal start spreads between -4 and 4 times scale, for example -8..8 at
            // scale 2.
            vLocation.X = MathStuff.getRandomFloat(-4, 4) * scale;
            SetAlpha(false, MathStuff.getRandomFloat(0.2f, 1), 0, .7f);
            vLocation.Y = 0;

        }
        /// <summary>
        /// Ceiling example: Fullness 0.5, scale 2 and ratio 1 give -247, so the bubble respawns
        /// after rising 247 units. At Fullness 0 the ceiling is 0, so the bubble respawns on its
        /// first update.
        /// </summary>
        public void UpdateBubble(float Fullness, float DeltaTime)
        {
            if (bActive)
            {
                UpdateColours(DeltaTime);
                oscilator.UpdateSinOscillator(DeltaTime);
                vLocation.Y -= DeltaTime * Speed;
                if (vLocation.Y < Fullness * -247f * scale* Galvovio.ScreenRatioUpwardsMultiplier.Y)
                {
                    SetUp();
                }
            }
        }

        /// <summary>
        /// The oscillator offset is added only to X, which gives the sideways wobble.
        /// </summary>
        public void DrawBubble(Vector2 Offset)
        {
            if (bActive)
            {
                Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet, Offset + new Vector2(oscilator.CurrentOffset, 0));
            }
        }
    }
    /// <summary>
    /// A pool of 15 bubbles. The update and draw loops repeat the same fixed count, so changing the
    /// pool size means changing all three loops.
    /// </summary>
    class Bubbles
    {
        System.Collections.Generic.List<Bubble> bubbles;
        public Bubbles(float _Scale)
        {
            bubbles = new System.Collections.Generic.List<Bubble>();
            for (int i = 0; i < 15; i++)
            {
                bubbles.Add(new Bubble(_Scale));
            }
        }
        public void UpdateBubbles(float DeltaTime, float Fullness)
        {
            for (int i = 0; i < 15; i++)
            {
                bubbles[i].UpdateBubble(Fullness, DeltaTime);
            }
        }

        public void DrawBubbles(Vector2 Offset)
        {
            for (int i = 0; i < 15; i++)
            {
                bubbles[i].DrawBubble(Offset);
            }
        }
    }
    class FatigueManager
    {
        GameObject Surround, Middle, Bar;
        Vector2 FrameScale, MiddScale;
        float MaxEnergy, Fullness;
        LerpHandler_Float lerper;
        LerpHandler_Float PositionLerper;
        StaminaBarTube staminabartube;
        /// <summary>
        /// MAxxx sets both the global PlayerLiveStats.MaxEnergy and the divisor for fullness. It
        /// also seeds LastEnergy, so SetNewStamina runs on the first update only if energy already
        /// differs from the maximum.
        /// </summary>
        public FatigueManager(Player player, int MAxxx)
        {
            float S = 2;
            if(DebugFlags.IsPremiumPCVersion)
            {
                S = RenderMath.GetPixelSizeBestMatch(1);
            }
            PlayerLiveStats.MaxEnergy = MAxxx;
            staminabartube = new StaminaBarTube(S, player.livestats.RNg);

            Surround = new GameObject();
            Surround.DrawRect = Game1.WhitePixelRect;
            Surround.SetDrawOriginToCentre();

            Middle = new GameObject(Surround);
            Bar = new GameObject(Surround);
            Bar.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            Middle.SetAllColours(0, 0, 0);
            Surround.SetAllColours(0.3f, 0.3f, 0.3f);
            FrameScale = new Vector2(32, 506);
            MiddScale = FrameScale - new Vector2(6, 6);

            Bar.SetAllColours(0.8f, 0.75f, 0);

            Bar.vLocation = new Vector2(0, MiddScale.Y * 0.5f* Galvovio.UltraWideSreenDownardsMultiplier);
            MaxEnergy = MAxxx;
            Fullness = 1;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 1, 3, false);
            LastEnergy = MAxxx;
            PositionLerper = new LerpHandler_Float();
            // Starts from -1 (hidden) and heads to 0. At draw time, -1 shifts the gauge 400 units
            // to the left.
            PositionLerper.SetLerp(true, -1, 0, 3, false);
        }
        /// <summary>
        /// Sends the gauge back to on-screen position 0. The check avoids restarting a lerp that is
        /// already heading there.
        /// </summary>
        public void RevertTheLerps()
        {
            if (PositionLerper.TargetValue != 0)
            {
                PositionLerper.SetLerp(false, 0, 0, 3);
            }
        }
        /// <summary>
        /// Retargets the slide to -1 once and keeps advancing it, so the gauge ends up 400 units to
        /// the left.
        /// </summary>
        public void UpdateDuringExit(float DeltaTime)
        {
            if (PositionLerper.TargetValue != -1)
            {
                PositionLerper.SetLerp(false, 0, -1, 3);
            }
            PositionLerper.UpdateLerpHandler(DeltaTime);
        }
        int LastEnergy;
        public void UpdateFatigueManager(Player player, float DeltaTime, bool IsGameOver)
        {
            // With stamina disabled, the slide is snapped back to hidden (-1) and nothing else
            // updates.
            if (FeatureFlags.InGameStaminaDisabled)
            {
                if(PositionLerper.Value != -1)
                {
                    PositionLerper.SetLerp(true, -1, 0, 3, false);
                }
                return;
            }
            PositionLerper.UpdateLerpHandler(DeltaTime);

            // Fullness is energy divided by MaxEnergy; for example, 30 of 60 gives 0.5. This is
            // float division, so a MaxEnergy of 0 yields infinity or NaN rather than an exception.
            Fullness = player.livestats.GetEnergy() / MaxEnergy;
            if (Fullness == 0)
            {
                bool O;
                DateTime T = Game1.timemanager.GetDateTimeNow(out O);
            }
            // The easing lerp restarts only when the target changes. A steady energy level
            // therefore lets it finish easing instead of restarting every frame.
            if (lerper.TargetValue != Fullness)
            {
                lerper.SetLerp(false, 10, Fullness, 3, true);
            }
            lerper.UpdateLerpHandler(DeltaTime);


            // SetNewStamina is called once per energy change, not every frame. The tube still
            // receives the eased fullness and the raw energy on every update.
            if(LastEnergy!= player.livestats.GetEnergy())
            {
                LastEnergy = player.livestats.GetEnergy();
                staminabartube.SetNewStamina(LastEnergy);
            }
            staminabartube.UpdateStaminaBarTube(DeltaTime, lerper.Value, player.livestats.GetEnergy());
        }
        public void DrawFatigueManager()
        {
            if (FeatureFlags.InGameStaminaDisabled)
            {
                return;
            }

            Vector2 Offsets = Vector2.Zero;
            Offsets += new Vector2(0, 350);

            // Value -1 moves the gauge 400 units left, and 0 leaves it in place.
            Offsets.X += PositionLerper.Value * 400;

            // The X base is the origin offset times scale, which puts the sprite's left edge at x
            // 0 before the slide is added.
            staminabartube.vLocation = new Vector2(staminabartube.DrawOrigin.X * staminabartube.scale, 650) + Offsets;

            // Y is set outright here, so the 650 and 350 above never reach it. The distance from
            // the origin to the sprite's bottom edge is subtracted from 768, which seats the
            // bottom of the tube at y 768.
            staminabartube.vLocation.Y = 768 - (staminabartube.DrawRect.Height-(int)staminabartube.DrawOrigin.Y) * staminabartube.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            staminabartube.DrawStaminaBarTube();
        }
    }
}
