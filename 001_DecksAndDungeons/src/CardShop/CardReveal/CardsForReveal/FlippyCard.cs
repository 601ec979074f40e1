/*
 * A single won card that slides from a shared start point into its layout slot, waits for a tap,
 * then turns from its back to its face while rarity effects appear around it. lerper drives the
 * slide as well as the size and fade. Once the flip starts, fliperlerp runs from 1 to -1. Its sign
 * picks which side is drawn, and its magnitude sets the horizontal squash. StartFlip wakes the
 * streaks, glow and spinning beams together and plays one of two turn sounds. UpdateFlippyCard
 * returns true only when the flip value has reached -1.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.Cards;
using GalvoVio;
using GalvoVio.Lerp;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.CardShop.CardReveal.CardsForReveal
{
    class FlippyCard : GalvoVio.GameObject
    {
        Vector2 VSCALE;
        Vector2 CoreLocation;
        GalvoVio.Objects.DualSinOscillator dualsin;
        LerpHandler_Float lerper;
        Vector2 CardStartPoint;
        LerpHandler_Float fliperlerp;
        /// <summary>
        /// Set by StartFlip, whether from a tap on this card or from CardsWonManager.
        /// CardsWonManager reads it to find the next card to flip.
        /// </summary>
        public bool HasStartedFlip;

        CardRendererer FlipThis;

        SpinnyStuff spinnystuff;

        CardGlowManager cardglowmanager;
        CardBars cardbars;

        public FlippyCard(int Index, int TotalCards, Vector2 _CardStartPoint, CardType cardtype)
        {
            // All three effect groups are tinted by the card's rarity.
            cardglowmanager = new CardGlowManager(CardData.GetCardInfo(cardtype).rarity);
            spinnystuff = new SpinnyStuff(CardData.GetCardInfo (cardtype).rarity, false, false);
            this.CardStartPoint = _CardStartPoint;
            dualsin = new GalvoVio.Objects.DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.7f), MathStuff.getRandomFloat(0.2f, 0.7f), 2, 2);
            
            cardbars = new CardBars(CardData.GetCardInfo(cardtype).rarity);
            DrawRect = new Rectangle(0, 765, 64, 92);
            base.SetDrawOriginToCentre();

          


                // Y is stretched by the screen ratio multiplier, and premium PC builds replace 2.5
                // with a pixel-size match for 1.5.
                VSCALE = new Vector2(2.5f, 2.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                if (DebugFlags.IsPremiumPCVersion == true)
                {
                    VSCALE.X = GalvoVio.RenderMath.GetPixelSizeBestMatch(1.5f);
                    VSCALE.Y = VSCALE.X * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                }
            
            fliperlerp = new LerpHandler_Float();
            // The flip value starts at 1 (back fully wide) and ends at -1 (face fully wide), and
            // it advances only after HasStartedFlip is set.
            fliperlerp.SetLerp(true, 1, -1, 3, false);


            // Fixed slots exist for 3, 5 or 6 cards, and any other total throws. Three cards sit
            // 256 apart on one row. Five use three on top and two below. Six form a 3 by 2 grid.
            if (TotalCards == 3)
            {
                switch (Index)
                {
                    case 0: CoreLocation = new Vector2(256, 300); break;
                    case 1: CoreLocation = new Vector2(512, 300); break;
                    case 2: CoreLocation = new Vector2(768, 300); break;

                }
            }
            else if (TotalCards == 5)
            {
                switch (Index)
                {
                    case 0: CoreLocation = new Vector2(196,200); break;
                    case 1: CoreLocation = new Vector2(512, 200); break;
                    case 2: CoreLocation = new Vector2(828, 200); break;

                    case 3: CoreLocation = new Vector2(330, 460); break;
                    case 4: CoreLocation = new Vector2(694, 460); break;

                }
            }
            else if (TotalCards == 6)
            {
                switch (Index)
                {
                    case 0: CoreLocation = new Vector2(196,200); break;
                    case 1: CoreLocation = new Vector2(512, 200); break;
                    case 2: CoreLocation = new Vector2(828, 200); break;

                    case 3: CoreLocation = new Vector2(196, 460); break;
                    case 4: CoreLocation = new Vector2(512, 460); break;
                    case 5: CoreLocation = new Vector2(828, 460); break;

                }
            }
            else throw new Exception("NOPE");

            this.vLocation = CardStartPoint;
            lerper = new LerpHandler_Float();
            // The slide is delayed by 0.2 × (Index + 1), for example 0.2 for the first card and
            // 0.6 for the third, so cards set off one after another. The fade-in below uses the
            // same delay.
            lerper.SetLerp(true, 0, 1, 3, false);
            lerper.SetDelay(0.2f * (Index + 1));

          
            SetAlpha(false, 0.1f, 0, 1);
            SetColourDelay(0.2f * (Index + 1));
            FlipThis = new CardRendererer(false, -1);
            FlipThis.SetNewCard(new Held_Card(cardtype, 0));
        }

        public bool UpdateFlippyCard(float DeltaTime, Player player)
        {
            UpdateColours(DeltaTime);
            dualsin.UpdateDualSinOscillator(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            cardbars.UpdateCardBars(DeltaTime);
            // This is a linear move from start to slot. For example, start (512, 350), slot (256,
            // 300) and lerp 0.5 give (384, 325).
            vLocation = CardStartPoint + lerper.Value * (CoreLocation - CardStartPoint);
            // A tap is tested only once the card has fully arrived and is still face down. The hit
            // test uses the 64 by 92 source size with VSCALE.X.
            if (lerper.Value == 1 && HasStartedFlip == false)
            {
                if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    if (MathStuff.CheckPointCollision(true, vLocation, VSCALE.X,
                        (float)DrawRect.Width, (float)DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]) == true)
                    {
                        // Moving the tap off screen consumes it, so later checks of the same
                        // release this frame ignore it.
                        player.player.touchinput.ReleaseTapArray[0].X = -1000;
                        StartFlip();
                    }
                }
            }

            if (HasStartedFlip == true)
            {
                fliperlerp.UpdateLerpHandler(DeltaTime);
                // The face's own animation updates only after the flip has finished.
                if (fliperlerp.Value == -1)
                    FlipThis.UpdateCardRendererer(DeltaTime);
            }

            cardglowmanager.UpdateCardGlowManager(DeltaTime);
            spinnystuff.UpdateSpinnySTuff(DeltaTime);
              return fliperlerp.Value == -1;
        }

        public void StartFlip()
        {
            HasStartedFlip = true;
            spinnystuff.StartFlip();
            cardbars.FlipCard();
            cardglowmanager.StartFlip();
            if (Game1.Rnd.Next(0, 2) == 0)
                DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.CardTurn02, 0, 1, 0);
            else
                DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.CardTurn01, 0, 1, 0);
        }

        public void DrawFlippyCard()
        {
            // The card grows from half to full size and fades in as the slide goes from 0 to 1.
            // That value is then scaled by the ultra-wide multiplier.
            float DecreaserValue = 0.5f + lerper.Value * 0.5f;
            Vector2 DUALSINVALUE = dualsin.CurrentOffset;

            DecreaserValue *= Galvovio.UltraWideSreenDownardsMultiplier;

            // While the flip value is positive, the back is drawn squashed horizontally by that
            // value. Below zero, the face is drawn with width -value, so the card narrows to
            // nothing at 0 and widens again.
            if (fliperlerp.Value > 0)
            {
                Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet,
                    dualsin.CurrentOffset, VSCALE * new Vector2(fliperlerp.Value, 1) * DecreaserValue,
                    fAlpha * DecreaserValue);
            }
            else
            {
                // The bobbing offset is multiplied by value+1, so it shrinks to nothing as the
                // flip reaches -1. For example, -0.5 halves it.
                DUALSINVALUE *= (fliperlerp.Value + 1);
               FlipThis.DrawCardRendererer(vLocation + DUALSINVALUE, 
                   AssetContainer.pointspritebatch03, VSCALE * new Vector2(fliperlerp.Value * -1, 1) * DecreaserValue);
            }


            // Effects appear only after the slide finishes. The glow is drawn before the bars
            // because the bars read ALP, which that glow draw has just updated.
            if (lerper.Value == 1)
            {
                cardglowmanager.DrawCardGlowManager(vLocation + DUALSINVALUE, VSCALE.X);
                cardbars.DrawCardBars(vLocation + DUALSINVALUE, VSCALE.X, cardglowmanager.ALP);
                spinnystuff.DrawSpinnySTuff(this.vLocation + DUALSINVALUE, 1);
                }
             
        }
    }

}
