using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace DecksAndDungeons.Audio
{
    /// <summary>
    /// Sound effects that loop until they are faded out (rain, wind chimes), each kept under the
    /// name its caller gives it. SoundEffectsManager.CleanSoundEffects moves the fades on.
    /// </summary>
    static class LoopingSoundHandler
    {
        class LoopingSound
        {
            internal SoundEffectInstance instance;
            internal float Volume;
            internal float FadeIn;
            internal float FadeOut;
            internal float Level = 1f;
        }

        static Dictionary<string, LoopingSound> sounds = new Dictionary<string, LoopingSound>();

        /// <summary>
        /// Pitch runs -1 to 1 as SoundEffect takes it; Volume is scaled by SFXVolume. A name that
        /// is already looping is left as it is.
        /// </summary>
        internal static void PlayLoopongSoundEffects(SoundEffectType soundeffecttype, string Name, float Pitch = 0f, float Volume = 1f)
        {
            if (sounds.ContainsKey(Name))
            {
                return;
            }
            SoundEffectInstance instance = SoundEffectsManager.CreateInstance(soundeffecttype);
            if (instance == null)
            {
                return;
            }
            instance.IsLooped = true;
            instance.Pitch = MathHelper.Clamp(Pitch, -1f, 1f);
            LoopingSound sound = new LoopingSound { instance = instance, Volume = Volume };
            sounds.Add(Name, sound);
            SetVolume(sound);
            instance.Play();
        }

        /// <summary>
        /// Starts the named loop from silence and brings it up to its volume over Seconds.
        /// </summary>
        internal static void FadeInThisSound(string Name, float Seconds)
        {
            if (sounds.TryGetValue(Name, out LoopingSound sound))
            {
                sound.FadeIn = Seconds;
                sound.FadeOut = 0;
                sound.Level = 0;
                SetVolume(sound);
            }
        }

        /// <summary>
        /// Takes the named loop down to silence over Seconds, then stops and forgets it.
        /// </summary>
        internal static void FadeoutAndRemoveThisSound(string Name, float Seconds)
        {
            if (sounds.TryGetValue(Name, out LoopingSound sound))
            {
                sound.FadeOut = Seconds;
                sound.FadeIn = 0;
            }
        }

        internal static void UpdateLoopingSounds(float DeltaTime)
        {
            List<string> finished = new List<string>();
            foreach (KeyValuePair<string, LoopingSound> pair in sounds)
            {
                LoopingSound sound = pair.Value;
                if (sound.FadeOut > 0)
                {
                    sound.Level -= DeltaTime / sound.FadeOut;
                    if (sound.Level <= 0)
                    {
                        finished.Add(pair.Key);
                    }
                }
                else if (sound.FadeIn > 0)
                {
                    sound.Level = MathHelper.Min(1f, sound.Level + DeltaTime / sound.FadeIn);
                }
                SetVolume(sound);
            }
            foreach (string name in finished)
            {
                sounds[name].instance.Stop();
                sounds[name].instance.Dispose();
                sounds.Remove(name);
            }
        }

        static void SetVolume(LoopingSound sound)
        {
            sound.instance.Volume = MathHelper.Clamp(sound.Volume * sound.Level * SoundEffectsManager.SFXVolume, 0f, 1f);
        }
    }
}
