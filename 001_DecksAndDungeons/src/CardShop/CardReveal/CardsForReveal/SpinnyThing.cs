/*
 * One rotating beam sprite that spins at a random speed. Once StartFlip has been called, it draws
 * as three stacked layers that fade in: two rarity-coloured outer copies and a white core.
 * Rotation accumulates on every update whether or not the beam is visible.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.CardShop.CardReveal.CardsForReveal
{
    class SpinnyThing : GameObject
    {
        public float Speed;
        Vector3 RarityColour;
        float SpinDirection = 1;
        bool ForReward;
        Texture2D drawwiththis;
        bool IsFlipping;
        public SpinnyThing(RarityType rarity, bool IsForReward, bool UseSquareBeam)
        {
            drawwiththis = AssetContainer.CardSheet;
            ForReward = IsForReward;
            DrawRect = new Rectangle(887, 709, 131, 315);
            // Rotation pivots on this fixed point inside the 131 by 315 source rectangle rather
            // than on its centre.
            DrawOrigin = new Vector2(71, 254);
          
            scale = 0.6f;

            // The square beam swaps to a 10 by 50 sprite from the other sheet and pivots on its
            // centre.
            if (UseSquareBeam == true)
            {
                drawwiththis = AssetContainer.SpriteSheet;
                this.DrawRect = new Rectangle(273, 198, 10, 50);
                base.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            }


            // Sets a random start angle of 0 to 25 radians and a speed of 1 to 2 in either
            // direction. Loot rings in SpinnyStuff overwrite both.
            Rotation = MathStuff.getRandomFloat(0, 25f);
            Speed = MathStuff.getRandomFloat(1f, 2);
            if (Game1.Rnd.Next(0, 2) == 0)
                Speed *= -1;
            RarityColour = ColourData.GetRarityColour(rarity);
        }

        public void StartFlip()
        {
            this.IsFlipping = true;
            SetAlpha(false, 0.2f, 0, 1);
        }

        public void UpdateSpinnyThing(float DeltaTime)
        {
            Rotation += Speed * DeltaTime * SpinDirection;
            this.UpdateColours(DeltaTime);
        }

        /// <summary>
        /// Makes every later rotation step go the other way, and nothing here restores it.
        /// </summary>
        public void SetBackwards()
        {
            SpinDirection = -1;
        }

 
        public void DrawSpinnyThing(float AlphaMult, SpriteBatch spritebatch, 
            Vector2 Offset, float ScaleMult)
        {
            // Draws nothing before StartFlip. The layers go 0.8 coloured at 0.2 alpha, then 0.65
            // coloured at 0.4, then 0.5 white at full alpha, all scaled by ScaleMult and
            // AlphaMult.
            if (IsFlipping == true)
            {
                this.scale = 0.8f;

                SetAllColours(RarityColour);

                base.Draw(spritebatch, drawwiththis, Offset, scale * ScaleMult, fAlpha * 0.2f * AlphaMult);

                scale = 0.65f;
                SetAllColours(RarityColour);

                base.Draw(spritebatch, drawwiththis, Offset, scale * ScaleMult, fAlpha * 0.4f * AlphaMult);

    
                scale = 0.5f;
                base.SetAllColours(1, 1, 1);
                base.Draw(spritebatch, drawwiththis, Offset, scale * ScaleMult, fAlpha * AlphaMult);

                // Leaves scale and colour at the middle layer's values after drawing.
                scale = 0.65f;
                SetAllColours(RarityColour);
            }
        }
    }
}
