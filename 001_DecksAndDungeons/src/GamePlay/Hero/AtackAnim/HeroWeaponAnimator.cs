using System;
using GalvoVio.Buttons;

namespace DecksAndDungeons.GamePlay.Hero.AtackAnim
{
    /// <summary>
    /// Plays a hero weapon swing frame by frame: the hero leans into the swing and back. Update
    /// reports the swing frame (Created) and each strike frame (CreateProjectile). A pack that
    /// still slides hands the strike to the slide instead (HeroWillSlide); update is true when the
    /// last frame has shown. The pack already leans the way the hero faces.
    /// </summary>
    class HeroWeaponAnimator
    {
        HeroAttackAnimPack pack;
        float Timer;
        int Frame = -1;

        public HeroWeaponAnimator(HeroAttackAnimPack _pack, DirectionPressed _facing)
        {
            pack = _pack;
        }

        public bool UpdateHeroWeaponAnimator(float DeltaTime, MonsterRenderer Parent, out bool Created, out bool CreateProjectile, ref bool HeroWillSlide)
        {
            Created = false;
            CreateProjectile = false;
            Timer += DeltaTime;
            int NewFrame = Math.Min((int)(Timer / pack.FrameTime), pack.Frames);
            while (Frame < NewFrame)
            {
                Frame++;
                if (Frame == pack.SwingFrame)
                {
                    Created = true;
                }
                if (Array.IndexOf(pack.StrikeFrames, Frame) >= 0)
                {
                    if (pack.WillStillPlaySlide)
                        HeroWillSlide = true;
                    else
                        CreateProjectile = true;
                }
            }
            // Leans up to the strike and back out after it.
            float t = pack.Frames > 0 ? (float)Frame / pack.Frames : 1f;
            Parent.Rotation = pack.Lean * (float)Math.Sin(Math.PI * Math.Min(t, 1f));
            if (Frame >= pack.Frames)
            {
                Parent.Rotation = 0f;
                return true;
            }
            return false;
        }

        /// <summary>
        /// While the hero slides to strike it stays upright.
        /// </summary>
        public void UpdateHeroWeaponAnimatorWhileSliding(MonsterRenderer Parent)
        {
            Parent.Rotation = 0f;
        }
    }
}
