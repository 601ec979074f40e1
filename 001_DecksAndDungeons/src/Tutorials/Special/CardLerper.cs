/*
 * Draws one card with its class name above it, upper-cased and followed by an exclamation mark,
 * and pushes both right by the lerper's value times 1024. UpdateCardLerper has to be called each
 * frame to advance the lerp, and LerpOff starts the reverse lerp toward 1.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using Microsoft.Xna.Framework;
using GalvoVio;
using System;

namespace DecksAndDungeons.Tutorials.Special
{
    class CardLerper
    {
          
            CardRendererer thiscard;
            LerpHandler_Float lerper;
            Vector2  VSCALE;
            public Vector2 Location;
            string CardName; 
            public CardLerper(CardType cardtype)
            {
                CardName = CardData.GetCardClassToSTring(cardtype).ToUpper();
                CardName += "!"; 
                thiscard = new CardRendererer(true, -1);
                thiscard.SetNewCard(new Held_Card(cardtype, 0));
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 1, 0, 3, false);
                Location =  new Vector2(800, 300);
                VSCALE = new Vector2(2, 2) * Galvovio.ScreenRatioUpwardsMultiplier; 
            }



            public void UpdateCardLerper(float DeltaTime)
            {
                lerper.UpdateLerpHandler(DeltaTime); 
            }
            public void LerpOff()
            {
                // Skips when the target is already 1, so repeated calls don't restart the slide.
                if (lerper.TargetValue!=1)
                lerper.SetLerp(false, 0, 1, 3, false);
            }
            public void DrawCardLerper()
            {
                float TextScale = 4f;
                // The premium PC build uses smaller text, placed slightly closer to the card.
                float AboveHolder = -110;
                if (DebugFlags.IsPremiumPCVersion)
                {
                    TextScale = 2f;
                    AboveHolder = -100;
                }

                // The text sits AboveHolder times the vertical screen ratio over the card; a Value
                // of 0.5 shifts both text and card right by 512 pixels.
                TextFunctions.DrawJustifiedText(this.CardName, TextScale, new Vector2(lerper.Value * 1024, 0) + this.Location + new Vector2(0, AboveHolder*Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.White, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch05, false,false);
                thiscard.DrawCardRendererer(new Vector2(lerper.Value * 1024, 0) + this.Location, AssetContainer.pointspritebatch05, this.VSCALE);
            }
    }
}
