/*
 * Shows the unopened pack at (512, 350), moves it vertically with a sine lerp, and plays a swell
 * sound on creation. Update advances the lerp and returns whatever the pack renderer reports. Draw
 * offsets the pack vertically by 768 times the lerp's current value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;
using GalvoVio.Lerp;
using DecksAndDungeons.Fog;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.CardShop.CardReveal
{
    class MainCardPack
    {
        public CardPackRendererer cardrenderer;
        SinLerper sinlerp;

        public MainCardPack(bool IsPremium, bool ISSingleCard)
        {
            cardrenderer = new CardPackRendererer(IsPremium, ISSingleCard);
            cardrenderer.vLocation = new Vector2(512, 350);
            sinlerp = new SinLerper();
            sinlerp.SetLerp(SinCurveType.NegToPos, 0.5f, -1, 0, true);

            DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ThunderSwell, -0.3f, 1, 0);
        }

        public bool UpdateMainCardPack(float DeltaTime)
        {
            sinlerp.UpdateSinLerper(DeltaTime);
           return cardrenderer.UpdateCardPackRendererer(DeltaTime);
        }

        public void DrawMainCardPack()
        {
            // A value of -1 draws the pack 768 units up and 0 draws it at its location, so for
            // example -0.5 gives -384.
            cardrenderer.DrawCardPackRendererer(new Vector2(0, 768 * sinlerp.CurrentValue));
        }
    }
}
