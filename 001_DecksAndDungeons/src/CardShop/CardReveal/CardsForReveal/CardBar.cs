/*
 * Animates one thin streak that slides across a revealed card, either horizontally or vertically,
 * and wraps to the far edge when it passes its limit. The constructor randomises the streak's
 * speed, direction, start offset and two size multipliers. UpdateCardBar moves the streak each
 * frame. DrawCardBar draws a rarity-coloured copy under a smaller white copy, and vertical streaks
 * on Epic or Legendary cards get an extra pulsing pass. Position is relative to the card, and the
 * caller scales and offsets it at draw time.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.Cards;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.CardShop.CardReveal.CardsForReveal
{
    class CardBar : GameObject
    {
        float Speed;
        float Direction;
        bool IsVertical;
        Vector2 Location;
        float Limit;
        Vector3 RarityColour;
        float MultiplierOne;
        float MultiplierTwo;
        bool IsInverted;

        /// <summary>
        /// Stays 0 for rarities other than Epic (0.5) and Legendary (1), and 0 disables the extra
        /// pass in DrawCardBar.
        /// </summary>
        float LegendaryMult;
        public CardBar(bool _IsVertical, RarityType rarity, bool _IsInverted)
        {
            if (rarity == RarityType.Epic)
                LegendaryMult = 0.5f;
            else if (rarity == RarityType.Legendary)
                LegendaryMult = 1f;

            IsInverted = _IsInverted;
            RarityColour = ColourData.GetRarityColour(rarity);
            IsVertical = _IsVertical;
            DrawRect = new Rectangle(863, 719, 20, 305);
               base.SetDrawOriginToCentre();

            // A speed of 26 to 40 is later multiplied by 0.2, giving 5.2 to 8 units per unit of
            // DeltaTime. Direction takes either sign with even odds.
            Speed = MathStuff.getRandomFloat(26f, 40f);
            Direction = 1;
            if (Game1.Rnd.Next(0, 2) == 0)
                Direction = -1;
          

            // MultiplierTwo (coloured copy) is 0.3 to 0.6 and MultiplierOne (white copy) is 0.6333
            // of it, so after the +1 below the coloured copy is always the larger. For example,
            // 0.5 gives 1.5 and about 1.317.
            MultiplierTwo = MathStuff.getRandomFloat(0.3f, 0.6f);
            MultiplierOne = MultiplierTwo * 0.6333f;
            
            // A horizontal streak is the sprite turned 90 degrees and travels along Y within ±46.
            // A vertical one travels along X within ±32.
            if (IsVertical == false)
            {
                this.Rotation = MathHelper.PiOver2; 
                Limit = 46;
                this.scale = 0.20983607f;
                Location.Y = Game1.Rnd.Next(-46, 46);
            }
            else
            {
                this.scale = 0.30163935f;
                Limit = 32f;
                Location.X = Game1.Rnd.Next(-32, 32);  
                // 0.6956521739 equals 32/46, so the multipliers shrink by the ratio of the two
                // limits.
                MultiplierOne *= 0.6956521739130434f;
                MultiplierTwo *= 0.6956521739130434f;
            }
            MultiplierOne++;
            MultiplierTwo++;
            // Fades in from alpha 0 to 1, and UpdateColours advances the fade.
            SetAlpha(false, 0.2f, 0, 1);
        }

        public void UpdateCardBar(float DeltaTime)
        {
            UpdateColours(DeltaTime);

            if (this.IsVertical == false)
            {
                this.Location.Y += DeltaTime * Speed * Direction * 0.2f;
                // Wraps only on the side the streak is heading toward, jumping it to the opposite
                // limit so it re-enters from the other edge.
                if (Direction > 0 && this.Location.Y > Limit)
                    this.Location.Y =- Limit;
                else if (Direction < 0 && this.Location.Y < -Limit)
                    this.Location.Y = Limit;
            }
            else
            {
                this.Location.X += DeltaTime * Speed * Direction * 0.2f;
                if (Direction > 0 && this.Location.X > Limit)
                    this.Location.X = -Limit;
                else if (Direction < 0 && this.Location.X < -Limit)
                    this.Location.X = Limit;
            }
        }

        public void DrawCardBar(Vector2 Offset, float Scale, float mult)
        {
            float PYL = 1;
            // PYL fades the streak within 4 units of its limit. For example, Limit 32 and X 30
            // give Dist 2 and PYL 0.5. Only X is measured, and horizontal streaks keep X at 0, so
            // their Dist stays 46.
            float Dist = (float)Math.Abs(Limit) - (float)Math.Abs(Location.X);
            if (Dist < 4)
                PYL = Dist / 4;

            // mult is the glow manager's pulse value, and this maps it to half strength plus half
            // the pulse.
            float multer = 0.5f + mult * 0.5f;
            SetAllColours(RarityColour);
            base.Draw(AssetContainer.pointBlendBatch02, AssetContainer.CardSheet,
                    (Location * Scale) + Offset, scale * Scale * MultiplierTwo, fAlpha * 0.3f * PYL * multer);

            SetAllColours(Vector3.One);
            base.Draw(AssetContainer.pointBlendBatch02, AssetContainer.CardSheet,
                (Location * Scale) + Offset, scale * Scale * MultiplierOne, fAlpha * 0.3f * PYL * multer);

            // Inverted streaks, which are every other bar, brighten as mult falls. For example,
            // mult 1 gives 1.0 for a normal streak and 0.3 for an inverted one.
            if (this.IsVertical == true && LegendaryMult > 0)
            {
                if (IsInverted == true)
                    multer = 0.3f + (1 - mult) * 0.7f;
                else
                    multer = 0.3f + (mult) * 0.7f;

                SetAllColours(RarityColour);
                base.Draw(AssetContainer.pointBlendBatch04, AssetContainer.CardSheet,
                        (Location * Scale) + Offset, scale * Scale * MultiplierTwo, fAlpha * 0.45f * PYL * multer * 0.5f * LegendaryMult);
            }
        }


    }
}
