using System;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.GenericUI
{
    /// <summary>
    /// The tutorial's pointing marker: after its delay it fades in and bobs in and out at a
    /// point, to show the player where to tap.
    /// </summary>
    class FingerPointer : GameObject
    {
        float Delay;
        float Timer;

        /// <summary>
        /// Seconds the marker stays hidden before it fades in.
        /// </summary>
        public FingerPointer(float _Delay = 0)
        {
            Delay = _Delay;
            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();
            SetAlpha(0);
        }

        public void UpdateFingerPointer(float DeltaTime)
        {
            Timer += DeltaTime;
            if (Timer >= Delay && fTargetAlpha == 0)
            {
                SetAlpha(true, 0.3f, fAlpha, 1f);
            }
            UpdateColours(DeltaTime);
        }

        /// <summary>
        /// Points at vLocation + Location from below right, or from below left with FromLeft,
        /// bobbing 10 pixels toward it once a second.
        /// </summary>
        public void DrawFingerPointer(Vector2 Location, bool FromLeft = false)
        {
            float bob = 10f * (float)Math.Abs(Math.Sin(Timer * Math.PI));
            Vector2 away = new Vector2(FromLeft ? -1 : 1, 1) * (20f + bob);
            Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Location + away, new Vector2(16, 16), fAlpha);
        }
    }
}
