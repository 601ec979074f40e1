using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace DecksAndDungeons.Audio
{
    /// <summary>
    /// Loads every SoundEffectType from Content/SFX through Game1.SFXMngr and plays them at
    /// SFXVolume. Each play is its own instance, so the same effect can overlap itself.
    /// </summary>
    class SoundEffectsManager
    {
        /// <summary>
        /// 0 to 1, stepped by the sound settings and kept in the save.
        /// </summary>
        internal static float SFXVolume = 1f;

        static SoundEffect[] soundeffects = new SoundEffect[(int)SoundEffectType.None];
        static List<SoundEffectInstance> playing = new List<SoundEffectInstance>();
        static List<SoundEffectInstance> pausedbydeactivate = new List<SoundEffectInstance>();

        /// <summary>
        /// Seconds between sweeps of finished instances.
        /// </summary>
        const float CleanEvery = 1f;
        static float CleanTimer = 0;

        /// <summary>
        /// Only the splash sound, so the splash can play it before the rest is loaded.
        /// </summary>
        internal static void LoadSplashSound()
        {
            LoadThisSound(SoundEffectType.Menu_Splash);
        }

        internal static void LoadSFX()
        {
            for (int i = 0; i < soundeffects.Length; i++)
            {
                if (soundeffects[i] == null)
                {
                    LoadThisSound((SoundEffectType)i);
                }
            }
        }

        /// <summary>
        /// A new instance of a loaded effect; null for None (the "no sound" value) and before the
        /// effect is loaded.
        /// </summary>
        internal static SoundEffectInstance CreateInstance(SoundEffectType soundeffecttype)
        {
            if (soundeffecttype == SoundEffectType.None)
            {
                return null;
            }
            SoundEffect soundeffect = soundeffects[(int)soundeffecttype];
            return soundeffect == null ? null : soundeffect.CreateInstance();
        }

        static void LoadThisSound(SoundEffectType soundeffecttype)
        {
            soundeffects[(int)soundeffecttype] = Game1.SFXMngr.Load<SoundEffect>("SFX/" + soundeffecttype.ToString());
        }

        /// <summary>
        /// Pitch and Pan run -1 to 1 as SoundEffect takes them; Volume is scaled by SFXVolume. A
        /// sound that is not loaded yet (before LoadSFX) is not played.
        /// </summary>
        internal static void PlaySpecificSound(SoundEffectType soundeffecttype, float Pitch = 0f, float Volume = 1f, float Pan = 0f)
        {
            SoundEffectInstance instance = CreateInstance(soundeffecttype);
            if (instance == null)
            {
                return;
            }
            instance.Pitch = MathHelper.Clamp(Pitch, -1f, 1f);
            instance.Volume = MathHelper.Clamp(Volume * SFXVolume, 0f, 1f);
            instance.Pan = MathHelper.Clamp(Pan, -1f, 1f);
            instance.Play();
            playing.Add(instance);
        }

        /// <summary>
        /// Once a second, disposes the instances that have finished playing.
        /// </summary>
        internal static void CleanSoundEffects(float DeltaTime)
        {
            LoopingSoundHandler.UpdateLoopingSounds(DeltaTime);
            CleanTimer += DeltaTime;
            if (CleanTimer < CleanEvery)
            {
                return;
            }
            CleanTimer = 0;
            for (int i = playing.Count - 1; i >= 0; i--)
            {
                if (playing[i].State == SoundState.Stopped)
                {
                    playing[i].Dispose();
                    playing.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Pauses what is playing while the game is in the background.
        /// </summary>
        internal static void OnGameDeactivated()
        {
            foreach (SoundEffectInstance instance in playing)
            {
                if (instance.State == SoundState.Playing)
                {
                    instance.Pause();
                    pausedbydeactivate.Add(instance);
                }
            }
        }

        /// <summary>
        /// Resumes only the sounds that OnGameDeactivated paused.
        /// </summary>
        internal static void OnGameActivated()
        {
            foreach (SoundEffectInstance instance in pausedbydeactivate)
            {
                if (!instance.IsDisposed && instance.State == SoundState.Paused)
                {
                    instance.Resume();
                }
            }
            pausedbydeactivate.Clear();
        }
    }
}
