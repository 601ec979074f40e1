/*
 * Groups rotating light beams around a card or loot item and forwards flip, reverse, update and
 * draw calls to each one. For a card reveal it makes 32 beams with random angle and speed. For
 * loot it makes 12 rarity-coloured beams, evenly spaced and turning at 1.5, then 6
 * Legendary-coloured beams, evenly spaced and turning at -1. Beams stay invisible until StartFlip.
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
    class SpinnyStuff
    {
        List<SpinnyThing> spinnythings;
        public SpinnyStuff(RarityType rarity, bool ForLoot = false, bool UseSquareBeam = false)
        {
            spinnythings = new List<SpinnyThing>();

            int RingCount = 32;
            if (ForLoot == true)
                RingCount = 12;

            for (int i = 0; i < RingCount; i++)
            {
                spinnythings.Add(new SpinnyThing(rarity, ForLoot, UseSquareBeam));

                if (ForLoot == true)
                {
                    spinnythings[i].Speed = 1.5f;
                    // Each beam starts i/RingCount of a full turn round, so beam 3 of 12 starts at
                    // 3/12 × 2π = π/2. Indexing by i and by Count - 1 reaches the same item here
                    // because the list started empty.
                    spinnythings[spinnythings.Count - 1].Rotation = 1f / RingCount;
                    spinnythings[spinnythings.Count - 1].Rotation *= i;
                    spinnythings[i].Rotation *= MathHelper.TwoPi;
                }
            }

            if (ForLoot == true)
            {
                // The second ring reuses RingCount as 6 and appends to the same list after the
                // first 12 beams.
                RingCount = 6;
                for (int i = 0; i < RingCount; i++)
                {
                    spinnythings.Add(new SpinnyThing(RarityType.Legendary, ForLoot, UseSquareBeam));

                    if (ForLoot == true)
                    {
                        spinnythings[spinnythings.Count - 1].Speed = -1;
                        spinnythings[spinnythings.Count - 1].Rotation = 1f / RingCount;
                        spinnythings[spinnythings.Count - 1].Rotation *= i;
                        spinnythings[spinnythings.Count - 1].Rotation *= MathHelper.TwoPi;
                    }
                }
            }
        }

        public void StartFlip()
        {
            for (int i = 0; i < spinnythings.Count; i++)
                spinnythings[i].StartFlip();
        }

        public void SetBackwards()
        {
            for (int i = 0; i < spinnythings.Count; i++)
                spinnythings[i].SetBackwards();
        }

        public void UpdateSpinnySTuff(float DeltaTime)
        {
            for (int i = 0; i < spinnythings.Count; i++)
                spinnythings[i].UpdateSpinnyThing(DeltaTime);
        }

        /// <summary>
        /// This overload draws on pointBlendBatch02 at alpha multiplier 1. The overload below lets
        /// the caller pick the batch and scale the alpha.
        /// </summary>
        public void DrawSpinnySTuff(Vector2 Offset, float ScaleMult = 1)
        {
            for (int i = 0; i < spinnythings.Count; i++)
                spinnythings[i].DrawSpinnyThing(1, AssetContainer.pointBlendBatch02, Offset , ScaleMult);
        }

        public void DrawSpinnySTuff(Vector2 Offset, float AlphaMult, SpriteBatch spritebatch, float ScaleMult = 1)
        {
            for (int i = 0; i < spinnythings.Count; i++)
                spinnythings[i].DrawSpinnyThing(AlphaMult, spritebatch, Offset, ScaleMult);
        }
    }
}
