/*
 * Plays an item's death animation and fade-out instead of removing the item at once, and can tie
 * that fade to a character's freeze. The constructor loads the frame strip for the item type.
 * SetCharacterRefForFreee registers the object with the character's status so FreezeReduced and
 * TurnFinished count TurnsUntilDeath down. While Active, each update drives the given ItemRenderer
 * frame by frame. Once the countdown reaches zero it fades alpha out and finally returns true.
 */
using DecksAndDungeons.Items;
using Microsoft.Xna.Framework;
using GalvoVio;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    internal class AnimateInsteadofKillThis
    {
        public Rectangle StartRectangle;
        public int Frames;
        public float FadeOutTime;
        public int TurnsUntilDeath;
        public bool Active;

        Hero.MonsterRenderer Ref_Character;

        int ThisFrame;
        float FrameTime;
        float FrameRate;

        bool IsFading;
        float FadeTime;
        ItemInfo tileinfo;
        public AnimateInsteadofKillThis(float _FadeOutTime, int _TurnsUntilDeath, ItemType itemtype)
        {
            tileinfo = ItemData.GetItemDeathAnimInfo(itemtype);
            FrameRate = tileinfo.FrameRate;
            // Starting at -1 makes the first active update step straight to frame 0 without
            // waiting for FrameRate.
            ThisFrame = -1;
            StartRectangle = tileinfo.baseRectangle;
            Frames = tileinfo.Frames;
            FadeOutTime  = _FadeOutTime;
            TurnsUntilDeath = _TurnsUntilDeath;
            FadeTime = FadeOutTime;
        }

        public void SetCharacterRefForFreee(Hero.MonsterRenderer Character)
        {
            Ref_Character = Character;
            Ref_Character.Ref_characterstatus.AddAnimateInsteadofKillThisFreeze(this);
        }

        public bool FreezeReduced(bool RemoveAll = false)
        {
            if (RemoveAll)
            {
                // RemoveAll ends the countdown at once and reports true even if the countdown was
                // already zero.
                TurnsUntilDeath = 0;
                IsFading = true;
                return true;
            }
            // A countdown already at zero never returns true here; from 2, the first call returns
            // false and the second returns true.
            if (TurnsUntilDeath > 0)
            {
                TurnsUntilDeath--;
                if (TurnsUntilDeath == 0)
                {
                    IsFading = true;
                    return true;
                }
            }
            return false;
        }

        public void TurnFinished(Hero.MonsterRenderer Character)
        {
            // Turns of other characters are ignored; this shares the TurnsUntilDeath countdown
            // with FreezeReduced, so either path can start the fade.
            if (Ref_Character == Character)
            {
                if (TurnsUntilDeath > 0)
                {
                    TurnsUntilDeath--;
                    if (TurnsUntilDeath == 0)
                    {
                        IsFading = true;
                    }
                }
            }
        }

        public bool UpdateAnimateInsteadofKillThis(float DeltaTime, Items.OnMap.ItemRenderer itemrenderer)
        {
            if (Active)
            {
                itemrenderer.IsAnimating = false;
                if (ThisFrame < Frames - 1)
                {
                    FrameTime += DeltaTime;
                    if (ThisFrame == -1 || FrameTime > FrameRate)
                    {
                        FrameTime = 0;
                        ThisFrame++;
                        itemrenderer.DrawRect = StartRectangle;
                        // Frames sit side by side with a one-pixel gap: with Width 16, frame 2
                        // starts 34 pixels right of StartRectangle.X. Once the last frame is
                        // reached it is held.
                        itemrenderer.DrawRect.X += (StartRectangle.Width + 1) * ThisFrame;
                    }
                }
                if (tileinfo.HasCustomOrigin())
                {
                    itemrenderer.DrawOrigin = tileinfo.CustomOrigin;
                }
                else
                {
                    itemrenderer.SetDrawOriginToCentre();
                }
                if (IsFading)
                {
                    FadeTime -= DeltaTime;
                    if (FadeTime <= 0)
                    {
                        return true;
                    }
                    // Alpha falls linearly: with FadeOutTime 0.5, after 0.2 s of fading it is 0.6.
                    // A FadeOutTime of 0 returns true before this division is reached.
                    itemrenderer.fAlpha = FadeTime / FadeOutTime;
                }
            }
            return false;
        }
    }
}
