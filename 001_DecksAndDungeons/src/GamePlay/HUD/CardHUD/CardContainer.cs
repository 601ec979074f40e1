/*
 * Places one square card of the hand on screen and runs its slide-off and slide-on around a card
 * swap. Lerper.Value works as an offset factor: at 0 the card sits at Location, and at 1 it is
 * pushed 300 units aside (to the right, or down on premium PC). Input is taken only while the card
 * rests at 0 and is not waiting for a new card. A hold opens the information popup, and a tap is
 * passed back to the caller. LerpOffForShuffle starts the exit; once the value reaches 1, the
 * update gets a new card from the deck manager and slides it back in.
 */
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input.Switch;
using TRC_Helper.ControllerUI;

namespace DecksAndDungeons.GamePlay.HUD.CardHUD
{
    class CardContainer
    {
        public LerpHandler_Float Lerper;


        public CardRendererer card;
        public Vector2 Location;
    
        public bool Selected;

        /// <summary>
        /// Set by LerpOffForShuffle; blocks input until the swap finishes.
        /// </summary>
        private bool WaitingForNewCard;
        private int CardIndex;
        public CardContainer(int Index)
        {
            CardIndex = Index;
            Lerper = new LerpHandler_Float();
            // Each slot slides in 0.1 later than the slot before it, so the hand appears one card
            // at a time.
            Lerper.SetLerp(true, 1, 0, 3,false);
            Lerper.SetDelay(Index * 0.1f);

            card = new CardRendererer(true,Index);
            card.scale = 2 * Galvovio.UltraWideSreenDownardsMultiplier;

            if (DebugFlags.IsPremiumPCVersion)
            {
                card.scale = RenderMath.GetPixelSizeBestMatch(1.5f);
            }


            // The row pitch is the card height plus 2 pixels of gap, times scale and screen ratio.
            // For example, at scale 2 and ratio 1 it is 2 * 66 = 132, so slot 1 is centred at Y =
            // 132 + 66 = 198.
            float AddedHeight = (card.scale * (card.DrawRect.Height + 2)  );



            AddedHeight *= Galvovio.ScreenRatioUpwardsMultiplier.Y;

            Location.Y = AddedHeight * Index;
            Location.Y += AddedHeight * 0.5f;

            // Right-aligns the column against x 1024: at scale 2, X = 1024 - 64 = 960.
            Location.X = 1024 - (card.scale * (float)card.DrawRect.Width * 0.5f);



            // Premium PC uses a horizontal row instead: with pitch W, slots 0 to 3 sit at 512 - W,
            // 512, 512 + W and 512 + 2W, along the bottom edge.
            if (DebugFlags.IsPremiumPCVersion)
            {
                float Width = (card.scale * (card.DrawRect.Width + 2));


                Location.X = 512 - (Width * 1);
                Location.X += Index * Width;
                Location.Y = 768 - (AddedHeight * 0.5f);
            }

        }
        public void LerpOffForShuffle()
        {

            Lerper.SetLerp(false, 0, 1, 2,true);
            WaitingForNewCard = true;
            // Leaves the hand with nothing selected while this card slides away.
            CardHUDManager.SelectedCard = -1;
        }

        public bool CheckGhostTapsOnCard(Player player)
        {
            Vector2 NotchOffset = Vector2.Zero;

            // A notch on the right pulls the hit boxes left by its width, in line with the shift
            // applied when drawing.
            if (GameFlags.HasNotch && GameFlags.IsNotchRight)
            {
                NotchOffset.X -= GameFlags.NotchWidth;
            }
            
            if(card.CheckForTaps(player, Location + NotchOffset))
            {
                return true;
            }

            return false;
        }


        public bool UpdateCardContainer(float DeltaTime, Player player, Deck.DeckManager Ref_deckmanager, ref bool isHoldingACard)
        {
            Lerper.UpdateLerpHandler(DeltaTime);




            Vector2 NotchOffset = Vector2.Zero;

            if (GameFlags.HasNotch && GameFlags.IsNotchRight)
            {
                NotchOffset.X -= GameFlags.NotchWidth;
            }



            // The hold check runs before the tap check, so a long press opens the popup rather
            // than counting as a pick.
            if (Lerper.Value == 0 && this.WaitingForNewCard == false)
            {
                if (card.CheckForHold(player, Location + NotchOffset, DeltaTime, ref isHoldingACard))
                {

                    card.ResetHold();


                    // Shows the deck card at this slot in the information popup and reports no
                    // tap.
                    GamePlayManager.informationmanager.ActivateInformationManager(Ref_deckmanager.cards[CardIndex]);

                    return false;
                }
                else if (card.CheckForTaps(player, Location + NotchOffset))
                {
                    card.ResetHold();
                    return true;

                }
            }






            // Once fully off-screen, this slot gets a new card from the deck and loses its
            // selection, and then the card slides back in.
            if (this.WaitingForNewCard == true && Lerper.Value == 1)
            {

                Ref_deckmanager.ShuffleThisCard(CardIndex);
                card.SetNewCard(Ref_deckmanager.cards[CardIndex]);
                WaitingForNewCard = false;
                CardHUDManager.SelectedCard = -1;
                this.Selected = false;
                card.ResetHold();

                Lerper.SetLerp(false, 1, 0, 3, true);

            }




            // Drops a wait that has come to rest back at 0 with target 0, so input can resume.
            if (this.WaitingForNewCard == true && Lerper.Value == 0 && Lerper.TargetValue == 0)
            {
                    WaitingForNewCard = false;
            }

            return false;

        }

        public void ForceSetNewCard(Held_Card heldcard)
        {
            card.SetNewCard(heldcard);
        }

        public void LerpOnAfterFullShuffle(int Index)
        {
            Lerper.SetLerp(true, 1, 0, 3,true);
            Lerper.SetDelay(Index * 0.15f);
        }
        public void DrawCardContainer(bool DoingAttack,bool SomethingSelected,Vector2 Offset)
        {


            // SomethingSelected dims only the other cards, never the selected one.
            if (this.Selected) { SomethingSelected = false; }

            if (DebugFlags.IsPremiumPCVersion == true)
            {
                card.DrawCardRendererer(new Vector2(0, Lerper.Value * 300) + Location + Offset, Selected, DoingAttack | SomethingSelected, 1,false,true);
            }
            else
            {
                card.DrawCardRendererer(new Vector2(Lerper.Value * 300, 0) + Location + Offset, Selected, DoingAttack | SomethingSelected, 1, false, true);
            }


        }



    }





    

}
