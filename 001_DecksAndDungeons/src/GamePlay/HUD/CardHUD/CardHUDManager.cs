/*
 * Runs the four-card hand. It builds the CardContainer slots, moves the selection by directional
 * input or by taps, starts replacing a used card, and shuffles the whole hand. SelectedCard is a
 * static shared with CardContainer, with -1 meaning none, and works alongside the static
 * DoingAttack and UsedSelectedCard flags. ACtivateNewDeck has to run before cards are held or
 * replaced, because the containers use the deck manager stored there. A master lerp slides the
 * whole hand 400 units aside on exit, and RevertTheLerps brings it back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GenericUI;
using System.Collections.Generic;
using DecksAndDungeons.PlayerDir;
using GalvoVio.Input.Switch;
using TRC_Helper;
using TRC_Helper.ControllerUI;

namespace DecksAndDungeons.GamePlay.HUD.CardHUD
{
    class CardHUDManager
    {
        /// <summary>
        /// Right edge of the last card slot, in screen units.
        /// </summary>
        internal static float XLocOfCard4;
        private CardContainer[] cards;

        /// <summary>
        /// Index of the selected slot, or -1 when none; CardContainer also writes it.
        /// </summary>
        internal static int SelectedCard;
        internal static bool DoingAttack;

        Deck.DeckManager Ref_deckmanager;

        /// <summary>
        /// When true and no attack is running, the selected card is sent off for replacement and
        /// the flag is cleared.
        /// </summary>
        internal static bool UsedSelectedCard;

        LerpHandler_Float masterlerper;

        Vector2 CurrentDragOffset;

        float MinY;

        ButtonRepeater repeater;

        GenericUI.FingerPointer fingerpointer;

        /// <summary>
        /// Set true after a full shuffle; nothing in this class clears it.
        /// </summary>
        internal static bool JustSHuffledDeck;

        TRC_ButtonDisplay buttonHint_L;
        TRC_ButtonDisplay buttonHint_R;

        public CardHUDManager()
        {
            this.fingerpointer = new FingerPointer(0);
            CardHUDManager.DoingAttack = false;
            UsedSelectedCard = false;

            // Four slots, matching the four slot indices each CardRendererer maps to input.
            cards = new CardContainer[4];

            for (int i = 0; i < cards.Length; i++)
            {
                cards[i] = new CardContainer(i);
            }


            repeater = new ButtonRepeater();
            // Location is the card centre, so adding half the scaled width gives the right edge:
            // at X 960 and scale 2, 960 + 64 = 1024.
            CardHUDManager.XLocOfCard4 = (cards[cards.Length - 1].Location.X);
            CardHUDManager.XLocOfCard4 += ((this.cards[cards.Length - 1].card.scale * (float)this.cards[cards.Length - 1].card.DrawRect.Width) * 0.5f);
            CardHUDManager.SelectedCard = -1;

            masterlerper = new LerpHandler_Float();

            if (FeatureFlags.InGameCardsDisabled)
            {
                masterlerper.SetLerp(true, 1, 0, 3, true);
            }

            SetUpControllerDisplay();


        }

        private void SetUpControllerDisplay()
        {

            this.buttonHint_L = new TRC_ButtonDisplay(cards[0].card.scale);
            this.buttonHint_L.SetAsStaticButton(GameFlags.GetSelectedControllerType(), ButtonStyle.Large_FlatShaded, ControllerButton.LBumper, null, false);
            buttonHint_L.Position = cards[0].Location;
            // Moves the L hint to the top-left corner of slot 0, then shifts it by half its own
            // size to the right and up, so it sits just above that corner.
            buttonHint_L.Position -= new Vector2(cards[0].card.DrawRect.Width, cards[0].card.DrawRect.Height) * cards[0].card.scale * Galvovio.ScreenRatioUpwardsMultiplier * 0.5f;
            Vector2 Mod = new Vector2(buttonHint_L.DrawRect.Width, -buttonHint_L.DrawRect.Height) * buttonHint_L.scale * Galvovio.ScreenRatioUpwardsMultiplier;
            buttonHint_L.Position += Mod * 0.5f;


            this.buttonHint_R = new TRC_ButtonDisplay(buttonHint_L.scale);
            this.buttonHint_R.SetAsStaticButton(GameFlags.GetSelectedControllerType(), ButtonStyle.Large_FlatShaded, ControllerButton.RBumper, null, false);
            // The R hint sits to the right of the L hint, one hint width plus 5 units away.
            buttonHint_R.Position = buttonHint_L.Position + new Vector2(Mod.X + 5, 0);


        }

        /// <summary>
        /// Reports whether any slot gets a tap this frame, without changing the selection.
        /// </summary>
        public bool CheckGhostTapsOnCard(Player player)
        {

    

            for (int i = 0; i < cards.Length; i++)
            {
                if(cards[i].CheckGhostTapsOnCard(player))
                {
                    return true;
                }
            }
            return false;



        }


        public void DoShuffleWholeDeck(Deck.DeckManager deckmanager, Player player, bool WasRevive)
        {



            // A revive shuffle does not use up one of the player's shuffles.
            if(WasRevive == false)
            {
                player.livestats.ShufflesLeft--;
            }


            // Passes a snapshot of the current card types to ShuffleThisCard for each of the four
            // slots.
            List<Cards.CardType> cardlist = new List<Cards.CardType>();
            for (int i = 0; i < deckmanager.cards.Length; i++)
            {
                cardlist.Add(deckmanager.cards[i].cardtype);
            }

            for (int i = 0; i < cards.Length; i++)
            {
                deckmanager.ShuffleThisCard(i,cardlist);
            }
            // Refreshes every renderer from the shuffled deck before the slide-in starts.
            ACtivateNewDeck(deckmanager);


            for (int i = 0; i < cards.Length; i++)
            {
                // Staggers the slide-in by 0.15 per slot.
                cards[i].LerpOnAfterFullShuffle(i);
            }

            JustSHuffledDeck = true;
        }


        public void ACtivateNewDeck(Deck.DeckManager deckmanager)
        {
            Ref_deckmanager = deckmanager;
            for (int i = 0; i < cards.Length; i++)
            {
                cards[i].ForceSetNewCard(deckmanager.cards[i]);
            }
        }

        public void RevertTheLerps()
        {
            // Only restarts the lerp when the target changes, so calling this every frame does not
            // reset it.
            if (masterlerper.TargetValue != 0)
            {
                masterlerper.SetLerp(false, 0, 0, 3);
            }
        }
        public void UpdateDuringExit(float DeltaTime)
        {

            // Sets the slide-out target once, then keeps advancing it on each call.
            if (masterlerper.TargetValue != 1)
            {
                masterlerper.SetLerp(false,0, 1, 3);
            }




            masterlerper.UpdateLerpHandler(DeltaTime);
        }


        public void UpdateCardHUDManager(float DeltaTime, Player player,out bool isHoldingACard,bool IsGameOver,HeroManager heromanager)
        {

            if (FeatureFlags.InGameCardsDisabled)
            {
                isHoldingACard = false;
                return;
            }




            // Cleared first so that CheckForHold can only raise it during this frame.
            isHoldingACard = false;



            masterlerper.UpdateLerpHandler(DeltaTime);




            if (FeatureFlags.ForceThisCard > -1)
            {
                fingerpointer.UpdateFingerPointer(DeltaTime);
            }








            // Any slot that is not at rest counts as moving, which blocks tap selection and the
            // quick deselect.
            bool CardsMoving = false;

            for (int i = 0; i < cards.Length; i++)
            {
                if (cards[i].Lerper.Value != 0)
                {
                    CardsMoving = true;
                }
            }

            if(TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New)
            {
                CardsMoving |= DecksAndDungeons.Tutorials.Special.CatchAMonster.BlockCardSelec();
            }



            // Directional selection only runs while the hero is idle, no deck card has been
            // played, and selection is not blocked.
            bool IsMoving = heromanager.IsMovingOrAttacking();

            if (IsMoving == false)
            {

                bool HasPlayedACard = false;
                for (int i = 0; i < heromanager.deckmanager.cards.Length; i++)
                {
                    if(heromanager.deckmanager.cards[i].HasBeenPlayed)
                    {
                        HasPlayedACard= true;
                    }
                }

                if (FeatureFlags.BlockCardSelection)
                {
                    HasPlayedACard = true;
                }

                if (HasPlayedACard == false)
                {
                    DirectionPressed dirp;
                    // The repeater turns held input into repeated left and right steps.
                    if (repeater.UpdateMenuRepeats(DeltaTime, out dirp, false, false, player.inputmap.HeldButtons[34], player.inputmap.HeldButtons[33], false))
                    {
                        bool BeepFlag = false;


                        //click cards to deselect 
                        for (int i = 0; i < this.cards.Length; i++)
                        {
                            this.cards[i].Selected = false;
                        }



                        // With nothing selected, Left starts at the last slot and any other
                        // direction starts at slot 0.
                        if (CardHUDManager.SelectedCard == -1)
                        {
                            if (dirp == DirectionPressed.Left)
                            {

                                CardHUDManager.SelectedCard = this.cards.Length - 1;

                                BeepFlag = true;
                            }
                            else
                            {
                                BeepFlag = true;
                                CardHUDManager.SelectedCard = 0;
                            }



                        }

                        else

                        if (dirp == DirectionPressed.Left)
                        {


                            // Steps wrap around: Left from slot 0 goes to slot 3, and Right from
                            // slot 3 goes back to 0.
                            if (CardHUDManager.SelectedCard > 0)
                            {
                                CardHUDManager.SelectedCard--;
                            }
                            else
                            {
                                CardHUDManager.SelectedCard = 3;
                            }


                            BeepFlag = true;

                        }
                        else if (dirp == DirectionPressed.Right)
                        {

                            if (CardHUDManager.SelectedCard < this.cards.Length - 1)
                            {
                                CardHUDManager.SelectedCard++;
                            }
                            else
                            {
                                CardHUDManager.SelectedCard = 0;
                            }
                            BeepFlag = true;
                        }

                        // Every branch leaves SelectedCard at a valid index here, so marking the
                        // slot is in range.
                        this.cards[CardHUDManager.SelectedCard].Selected = true;



                        // Selecting a Dagger card also runs the attack HUD's dagger check on the
                        // hero's current tile.
                        if (heromanager.deckmanager.cards[CardHUDManager.SelectedCard].cardinfo.cardclass == Cards.CardClass.Dagger)
                        {
                            HeroManager.herorenderer.characterHUD.attackHUD.CheckDagger(HeroManager.herorenderer.CurrentlyOnThisTile);
                        }

                        if (BeepFlag == true)
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0.5f, 1, 0);
                        }
                    }
                }
            }


            if (CardHUDManager.DoingAttack == false)
            {
                if (UsedSelectedCard == true)
                {

                    UsedSelectedCard = false;
                    // SelectedCard is expected to still hold the used card's index at this point.
                    this.cards[CardHUDManager.SelectedCard].LerpOffForShuffle();
                }






                bool SpecialButtonquickdeselect = false;

                if (player.inputmap.PressedThisFrame[1])
                {
                    SpecialButtonquickdeselect = true;
                }

                for (int i = 0; i < cards.Length; i++)
                {



       

                    // The quick-deselect input clears the selected card only when no card is
                    // moving and either no card is forced or the forced value is 6.
                    if (((FeatureFlags.ForceThisCard == -1 || FeatureFlags.ForceThisCard == 6)  && CardsMoving == false) & SpecialButtonquickdeselect)
                    {
                        if (cards[i].Selected == true)
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickTwo, 0, 1, 0);
                            CardHUDManager.SelectedCard = -1;
                            cards[i].Selected = false;
                        }
                    }


                    // Every container is updated each frame, even while another card is selected,
                    // so slide animations keep running.
                    if (cards[i].UpdateCardContainer(DeltaTime, player, Ref_deckmanager,ref isHoldingACard))
                    {


                     

                        // While a card is forced, taps on any other slot are ignored.
                        if(FeatureFlags.ForceThisCard > -1 && FeatureFlags.ForceThisCard != i)
                        {

                        }
                        else if(CardsMoving == false)
                        {
                            // Tapping the selected card deselects it; tapping another card moves
                            // the selection to it.
                            if (cards[i].Selected == true)
                            {
                                CardHUDManager.SelectedCard = -1;
                                cards[i].Selected = false;
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickTwo, 0.3f, 1, 0);
                            }
                            else
                            {
                                for (int ii = 0; ii < cards.Length; ii++)
                                {
                                    CardHUDManager.SelectedCard = i;
                                    cards[ii].Selected = false;
                                }
                                cards[i].Selected = true;
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0.5f, 1, 0);
                            }
                        }


                    

                    }

                 
                }
            }




        }




        public void DrawCardHUDManager()
        {
            if (FeatureFlags.InGameCardsDisabled)
            {
                return;
            }



            // The master lerp pushes the hand up to 400 units aside, to the right, or down on
            // premium PC.
            Vector2 Offset = new Vector2(masterlerper.Value * 400, 0);

            if (DebugFlags.IsPremiumPCVersion == true)
            {
                Offset = new Vector2(0,masterlerper.Value * 400);
            }


            if (GameFlags.HasNotch && GameFlags.IsNotchRight)
            {
                Offset.X -= GameFlags.NotchWidth;
            }


            bool IsSomethingAtZeroPos = false;

            for (int i = 0; i < cards.Length; i++)
            {

                this.cards[i].DrawCardContainer(DoingAttack, CardHUDManager.SelectedCard > -1, Offset);

                if (FeatureFlags.ForceThisCard == i && FeatureFlags.DrawPointerAtCard == true)
                {
                    if (GamePlayManager.informationmanager.PopUpIsActive == false)
                    {
                        this.fingerpointer.DrawFingerPointer(this.cards[i].Location + Offset, true);
                    }

                }

                // Button hints are drawn only when at least one card rests in place and input
                // comes from a controller, not a mouse or keyboard.
                IsSomethingAtZeroPos |= (cards[i].Lerper.Value == 0);
                
            }


            if (GameFlags.IsUsingController && GameFlags.IsUsingMouse == false && GameFlags.LastButtonPressWasWithKeyboard == false)
            {

                if (IsSomethingAtZeroPos)
                {

                    this.buttonHint_L.DrawTRC_ButtonDisplay(AssetContainer.pointspritebatch03, AssetContainer.TRC_Sprites, Offset,1);
                    this.buttonHint_R.DrawTRC_ButtonDisplay(AssetContainer.pointspritebatch03, AssetContainer.TRC_Sprites, Offset,1);
                }
            }

        }


    }

    class TimeCountDown
    {

        public TimeCountDown()
        {

        }
        public void UpdateTimeCountDown()
        {

        }
        public void DrawTimeCountDown()
        {

        }




    }








}
