/*
 * Holds 80 CardBar streaks for one card and keeps them frozen and undrawn until FlipCard is
 * called. After that, each frame updates and draws every streak with the card's offset, scale and
 * pulse value.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.CardShop.CardReveal.CardsForReveal
{
    class CardBars
    {
        List<CardBar> cardbars;
        bool ACtive;
        public CardBars(RarityType rarity)
        {
            ACtive = false;
            cardbars = new List<CardBar>();
            // About one bar in three is vertical, since Next(0,3) returns 0 a third of the time.
            // Even indices are inverted, so the extra pulse alternates between neighbours.
            for (int i = 0; i < 80; i++)            
                cardbars.Add(new CardBar(Game1.Rnd.Next(0, 3) == 0, rarity, i % 2 == 0));
            
        }

        /// <summary>
        /// This is a one-way switch, and nothing here turns the bars off again.
        /// </summary>
        public void FlipCard()
        {
            ACtive = true;
        }

        public void UpdateCardBars(float DeltaTime)
        {
            if (ACtive == true)
            {
                for (int i = 0; i < cardbars.Count; i++)
                    cardbars[i].UpdateCardBar(DeltaTime);
            }
        }

        public void DrawCardBars(Vector2 Location, float Scale, float mult)
        {
            if (ACtive == true)
            {
                for (int i = 0; i < cardbars.Count; i++)
                    cardbars[i].DrawCardBar(Location, Scale, mult);
            }
        }
    }
}
