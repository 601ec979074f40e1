/*
 * Wraps a CardGlow with a second oscillator whose offset sum plus 0.5 becomes the glow's pulse
 * value. That value is also left in the public ALP for the card's streaks. ALP is only refreshed
 * in DrawCardGlowManager, so a reader sees this frame's pulse only if the draw ran first.
 * FlippyCard draws the glow before the bars, so both share the same value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.CardShop.CardReveal.CardsForReveal
{
    class CardGlowManager
    {
        CardGlow BGGlow;
        GalvoVio.Objects.DualSinOscillator dualsin;
        public float ALP;
        public CardGlowManager(RarityType rarity)
        {
            dualsin = new GalvoVio.Objects.DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.7f), MathStuff.getRandomFloat(0.2f, 0.7f), 0.25f, 0.25f);
            BGGlow = new CardGlow(rarity);
        }

        public void StartFlip()
        {
            BGGlow.StartFlip();
        }

        public void UpdateCardGlowManager(float DeltaTime)
        {
            dualsin.UpdateDualSinOscillator(DeltaTime);
            BGGlow.UpdateCardGlow(DeltaTime);
        }

        public void DrawCardGlowManager(Vector2 Offset, float CardScale)
        {
            ALP = dualsin.CurrentOffset.X + dualsin.CurrentOffset.Y;
            ALP += 0.5f;
            BGGlow.DrawCardGlow(Offset, CardScale, ALP);
        }
    }
}
