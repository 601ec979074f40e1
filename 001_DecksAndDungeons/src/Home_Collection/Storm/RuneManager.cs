/*
 * Drives a stack of Ring objects as one rune. After an optional begin delay it plays an entry
 * sound, then updates the rings, which fade in one after another. Each ring is drawn at a point
 * between StartLocation and EndLocation set by MotionLerper, plus a small random sine wobble. In
 * tower-reveal mode it adds a sixth ring, gives each ring its own scale lerper and anchors itself
 * above the monolith. Exit fades the rings out in reverse order, and UpdateRuneManager returns
 * true once every ring's alpha has reached 0.
 */
using System.Collections.Generic;
using GalvoVio;
using Microsoft.Xna.Framework;
using GalvoVio.Lerp;
using DecksAndDungeons.Home_Collection.Storm.Rings;

namespace DecksAndDungeons.Home_Collection.Storm
{
    class RuneManager
    {
        List<Ring> rings;
        float BeginDelay;
        public SinLerper MotionLerper;

        Vector2 StartLocation;
        Vector2 EndLocation;

        bool Exiting;

        GalvoVio.Objects.DualSinOscillator dualsin;

        bool IsForTowerReveal;

        LerpHandler_FloatArray lerper;

        public RuneManager(float _BeginDelay,bool _IsForTowerReveal=false,bool IsSmall=false)
        {
            IsForTowerReveal = _IsForTowerReveal;
           // Both oscillator rates are random in 0.2 to 0.7, so each rune wobbles differently. Its
           // offset is halved again when drawn.
           dualsin = new GalvoVio.Objects.DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.7f),
               MathStuff.getRandomFloat(0.2f, 0.7f), 3f, 3f);

            BeginDelay = _BeginDelay;
            rings = new List<Ring>();

            int ringcount = 5;
            if (_IsForTowerReveal)
                ringcount += 1;

            for (int i = 0; i < ringcount; i++)
            {
                // Fade-in delays step by 0.6 per ring. For example, ring 4 starts after 2.4
                // seconds, or after 0.48 seconds in tower-reveal mode.
                rings.Add(new Ring(i, (float)i * 0.6f * 1.0f, _IsForTowerReveal));
            }

             StartLocation= new Vector2(100f, 100f);
            EndLocation= new Vector2(50f, 60f * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            MotionLerper = new SinLerper();

            // The per-ring scale lerpers exist only in tower-reveal mode. There are six of them,
            // one per ring, and the small variant passes 1.0 where the large one passes 5.0.
            if(IsForTowerReveal)
            {
                if(IsSmall)
                    lerper = new LerpHandler_FloatArray(6, 0.2f, 1f, 1.0f, 1.0f);
                else
                    lerper = new LerpHandler_FloatArray(6, 0.2f, 1f, 5.0f, 1.0f);
            }
        }

        public void Exit()
        {
            if (!Exiting)
            {
                Exiting = true;
                // The exit sound plays only if the begin delay has already run out.
                if (BeginDelay <= 0)
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PC_RuneIntoB);


                for (int i = 0; i < rings.Count; i++)
                {
                    rings[i].SetAlpha(true, 0.2f, 1f, 0f);
                    // The delays reverse the entry order. With five rings, ring 4 fades at once
                    // and ring 0 waits 2.4 seconds.
                    rings[i].SetColourDelay(((float)(rings.Count - 1) - (float)i) * 0.6f);
                }
                
            }
        }

        public bool UpdateRuneManager(float DeltaTime)
        {
            if(lerper!=null)
                lerper.UpdateArrayLerpers(DeltaTime);

            dualsin.UpdateDualSinOscillator(DeltaTime * 0.5f);
            MotionLerper.UpdateSinLerper(DeltaTime);

            // During the begin delay the rings are not updated and the call returns false. The
            // oscillator, motion lerper and scale lerpers keep running. The entry sound plays on
            // the frame the delay crosses zero.
            if (BeginDelay>0.0f)
            {
                BeginDelay-= DeltaTime;
                if(BeginDelay<=0)
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PC_RuneInto);

                return false;
            }

            for (int i = 0; i < rings.Count; i++)
            {
               rings[i].UpdateRing(DeltaTime);
            }

            if(Exiting)
            {
                // Completion is only possible after Exit, and it needs every ring's alpha to be at
                // or below 0.
                for (int i = 0; i < rings.Count; i++)
                {
                    if (rings[i].fAlpha > 0)
                        return false;
                }
                return true;
            }

            return false;
        }

        public void DrawRuneManager()
        {

            float ringscale = 1f;

            // In tower-reveal mode both ends are reset on every draw to 65 (scaled) above the
            // monolith's last render position, so MotionLerper has no visible effect.
            if(IsForTowerReveal)
            {
                StartLocation = TowerIntro.ToweEruption.Monolith.MonolithRenderer.LastRenderLocation+ new Vector2(0,-65f*Galvovio.ScreenRatioUpwardsMultiplier.Y);
                EndLocation =StartLocation;
            }


            for (int i = 0; i < rings.Count; i++)
            {
                if(lerper!=null)
                    ringscale = lerper.arrayoflerpers[i].Value;

                // The position is StartLocation + (EndLocation - StartLocation) * CurrentValue. A
                // CurrentValue of 0.5 with the default ends gives (75, 100 + (60r - 100) * 0.5),
                // where r is ScreenRatioUpwardsMultiplier.Y, plus the wobble.
                rings[i].DrawRing(StartLocation+ (EndLocation - StartLocation) * MotionLerper.CurrentValue + dualsin.CurrentOffset*0.5f,ringscale);
            }
        }
    }
}
