/*
 * Draws the layered halo behind a revealed card, tinted by rarity. The halo starts at alpha 0 and
 * fades in once StartFlip is called. Epic and Legendary cards add a pulsing layer, driven by a
 * private oscillator plus a lerp that only advances after the flip. They also get two layers whose
 * alpha ignores the fade. DrawCardGlow receives the card position, its scale and a pulse value
 * from CardGlowManager. It resets this object's scale on every call, so the field carries nothing
 * between frames.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.Cards;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.CardShop.CardReveal.CardsForReveal
{
    class CardGlow : GameObject
    {
        Vector3 RarityColour;
        bool WillPredraw;
        /// <summary>
        /// Epic 0.5, Legendary 0.65, otherwise 0, which skips the pulsing layer in DrawCardGlow.
        /// </summary>
        float LegendaryMult;
        GalvoVio.Objects.DualSinOscillator dualsin;

        GalvoVio.LerpHandler_Float CardSuperGlowPyle;

        bool HasFipped;
        public CardGlow(RarityType rarity)
        {
            dualsin = new GalvoVio.Objects.DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.7f), MathStuff.getRandomFloat(0.2f, 0.7f), 0.25f, 0.25f);
            DrawRect = new Rectangle(247, 910, 86, 114);
               base.SetDrawOriginToCentre();
            this.scale = 0.6f;
            LegendaryMult = 0;
            CardSuperGlowPyle = new LerpHandler_Float();
            // The lerp is only configured for Epic and Legendary, and other rarities never read it
            // because their LegendaryMult stays 0.
            if (rarity == RarityType.Epic)
            {
                LegendaryMult = 0.5f;
                CardSuperGlowPyle.SetLerp(true, 1, 0,1,false);
            }
            else if (rarity == RarityType.Legendary)
            {
                LegendaryMult = 0.65f;
                CardSuperGlowPyle.SetLerp(true, 1, 0, 0.4f, false);
            }

            RarityColour = ColourData.GetRarityColour(rarity);

            // Enables the two last layers in DrawCardGlow, whose alpha is not multiplied by
            // fAlpha, so they show even before the flip.
            WillPredraw = (rarity == RarityType.Legendary || rarity == RarityType.Epic);
            SetAlpha(0);
        }

        public void StartFlip()
        {
            HasFipped = true;
            SetAlpha(false, 0.2f, 0, 1);
        }

        public void UpdateCardGlow(float DeltaTime)
        {

            // The private oscillator runs at 0.3 speed every frame, flipped or not, while the lerp
            // only advances after StartFlip, at 0.4 speed.
            dualsin.UpdateDualSinOscillator(DeltaTime * 0.3f);
            if (HasFipped == true)
            {
                CardSuperGlowPyle.UpdateLerpHandler(DeltaTime * 0.4f);
            }
            this.UpdateColours(DeltaTime);
        }

        public void DrawCardGlow(Vector2 Offset, float Scale, float DUalSinZeroOne)
        {
            this.scale = Scale;


            SetAllColours(RarityColour);

            // The coloured halo is 0.1 larger than the card scale, and its alpha goes from 0.4 to
            // 1 of fAlpha as DUalSinZeroOne goes from 0 to 1.
            scale += 0.1f;
            Draw(AssetContainer.pointBlendBatch02, AssetContainer.CardSheet,
                Offset,  (0.4f + DUalSinZeroOne * 0.6f) * fAlpha);

            if (LegendaryMult > 0)
            {
                // MVal sums the oscillator offsets, 0.5 and the lerp value, then scales by
                // LegendaryMult and clamps at 1. For example, offsets summing to 0 with a lerp
                // value of 1 give (0.5+1)*0.65 = 0.975 for Legendary.
                float MVal = dualsin.CurrentOffset.X + dualsin.CurrentOffset.Y;
                MVal += 0.5f;

                MVal += CardSuperGlowPyle.Value;

                MVal *= LegendaryMult;
               
                if (MVal > 1)
                    MVal = 1;

                Draw(AssetContainer.pointBlendBatch04, AssetContainer.CardSheet,
                   Offset,  (0.2f + MVal * 0.8f) * fAlpha);
            }

            // The white inner layer uses the plain card scale.
            SetAllColours(Vector3.One);
            scale = Scale;
            Draw(AssetContainer.pointBlendBatch02, AssetContainer.CardSheet,
                Offset,
                (0.2f + DUalSinZeroOne * 0.3f) * fAlpha);

            scale = Scale;
            if (WillPredraw == true)
            {

                SetAllColours(RarityColour);

                // This overload takes an explicit scale, 0.2 above the card's.
                base.Draw(AssetContainer.pointBlendBatch02, AssetContainer.CardSheet, Offset,
                    scale + 0.2f, 0.3f + DUalSinZeroOne * 0.2f);

                Draw(AssetContainer.pointBlendBatch04, AssetContainer.CardSheet,
                    Offset, 0.2f + DUalSinZeroOne * 0.2f);
            }
        }
    }

}
