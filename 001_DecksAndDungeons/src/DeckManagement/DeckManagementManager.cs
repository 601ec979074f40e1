/*
 * Runs the deck management screen, which owns the card collection view, a top bar, a close button
 * and two optional overlays: a pop-up and a running sell-or-merge event. Each update gives the
 * pop-up, then the event, sole control before the collection, top bar and close button are
 * updated. CheckDeckUse recounts held and in-use card types and tops the deck up to the minimum
 * size. It runs at construction and whenever the collection or an event asks for a refresh.
 * Closing first backs out of selections. Then it either returns to gameplay, or saves if something
 * changed and moves to the overworld.
 */
using GalvoVio;
using GalvoVio.Objects;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Cards;
using GalvoVio.Buttons;
using DecksAndDungeons.GenericUI;
using GalvoVio.Localization;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Audio;
using DecksAndDungeons.DeckManagement.CardRow;
using DecksAndDungeons.DeckManagement.ActionSummary;
using DecksAndDungeons.GenericUI.TopBarUI;
using DecksAndDungeons.Characters;
using DecksAndDungeons.PlayerDir;

using DecksAndDungeons.GenericUI.CharacterAndText;

namespace DecksAndDungeons.DeckManagement
{
    class DeckManagementManager
    {

        BGImage bgimage;
        ScreenHeading screenheading;
        CloseButton close;
        /// <summary>
        /// Set once the exit transition starts, so further close presses do not start it again.
        /// </summary>
        bool Exiting;

        BlackOut blackout;

        
        /// <summary>
        /// The running sell or merge event. The collection sets it through a ref parameter, and it
        /// is cleared when it reports that it has finished.
        /// </summary>
        DoSellOrCollapse dosellofcollapse;

        CardCollectionManager cardcollection;


        TopBarUIManager topbar;


        int ControllerSelectedIndex;

        /// <summary>
        /// Static so that other classes, such as the row heading's auto-sell toggle, can open a
        /// pop-up on this screen; while it is set it blocks the rest of the update.
        /// </summary>
        internal static SimpleCharacterAndTextPopUp CPopUp;

  
        string DeckUse;

        ButtonRepeater repeater;
        /// <summary>
        /// Set when the collection reports a refresh; it decides whether the player is saved on
        /// exit to the overworld.
        /// </summary>
        bool SomethingChanged;
        /// <summary>
        /// These count card types, not copies: a type counts once if the player holds any of it.
        /// </summary>
        int totalcardsheld;
        int TotalCardsInUse;
        public DeckManagementManager(Player player)
        {

            ControllerSelectedIndex = 0;
            repeater = new ButtonRepeater();

            // Reset because the static field would otherwise keep a pop-up from an earlier
            // instance.
            CPopUp = null;
   
            bgimage = new BGImage();

            close = new CloseButton();
    

            screenheading = new ScreenHeading(Localization.GetText(177), 256, false);

    
            cardcollection = new CardCollectionManager(player);
            // The alpha set here is overwritten on every draw by the title lerp.
            blackout = new BlackOut(150);
            blackout.SetAlpha(0.7f);


            topbar = new TopBarUIManager(false, player, true, true);

            // The tutorial flag is set as soon as the pop-up is created, so it shows only once
            // even if the screen is left before the pop-up is dismissed.
            if (!PStats.TutorialsComplete[15])
            {
                CPopUp = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.Milla, Localization.GetText(608), 0.7f, -1, false));
                PStats.TutorialsComplete[15] = true;
            }

            CheckDeckUse(player);
        }


        public void UpdateDeckManagementManager(float DeltaTime, Player player)
        {
            if (GameFlags.IsUsingController)
            {
                DirectionPressed dp;
                // Controller navigation runs before the pop-up check, so the selected index can
                // move while a pop-up is open.
                if (repeater.UpdateMenuRepeats(DeltaTime, out dp, player.inputmap.HeldButtons[32], player.inputmap.HeldButtons[31], player.inputmap.HeldButtons[29], player.inputmap.HeldButtons[30]))
                {
                    cardcollection.TryToSelect(dp, ref ControllerSelectedIndex);
                }
            }

            if (CPopUp != null)
            {
                bool Exitnow;
                if (CPopUp.UpdateSimpleCharacterAndTextPopUp(DeltaTime, player, out Exitnow))
                {
                    CPopUp = null;
                }
                // The pop-up takes all input this frame, and nothing below runs, including on the
                // frame it closes.
                return;
            }

            if (dosellofcollapse != null)
            {
                bool Refershrequired;
                // While the event runs it blocks the rest of the update. A refresh request
                // rebuilds the selected row and rechecks deck use. On the frame the event finishes
                // it is cleared, and the normal update continues in the same frame.
                if (dosellofcollapse.UpdateDoSellOrCollapse(DeltaTime, player, out Refershrequired))
                {
                    dosellofcollapse = null;
                }
                else
                {
                    if (Refershrequired)
                    {
                        cardcollection.RemakeSelectedRow(player);
                        CheckDeckUse(player);
                    }
                    return;
                }
                
            }

     
            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);

            bool Refresh = false;
            cardcollection.UpdateCardCollectionManager(player, DeltaTime, ref dosellofcollapse, TotalCardsInUse, out Refresh, ControllerSelectedIndex);
            if (Refresh)
            {
                CheckDeckUse(player);
                SomethingChanged = true;
            }
           
            topbar.UpdateTopBarUIManager(player, DeltaTime, false);


            if (close.UpdateCloseButton(Vector2.Zero,player))
            {
                // Close first backs out of an open entry, then out of any other selection, and
                // exits only when nothing is left to deselect.
                if (cardcollection.SelectedEntry > -1)
                {
                    cardcollection.Delect(cardcollection.SelectedEntry);
                    return;
                }
                if (!Exiting)
                {
                    if (!cardcollection.TryAndDeselect())
                    {

                        Exiting = true;
                        // Returning to gameplay skips the save; only the overworld path saves, and
                        // only if something changed.
                        if (player.livestats.ReturnToGameFromCards)
                        {
                            player.livestats.ReturnToGameFromCards = false;
                            Game1.SetNextGameState(GAMESTATE.GamePlay);
                            Game1.screenfade.BeginFade(true);
                        }
                        else
                        {
                            if (SomethingChanged)
                            {
                                player.SaveThisPlayer(false, false);
                            }
                            Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);

                            Game1.screenfade.BeginFade(true);

                        }
                      
                    }
                }
                
            }
            
           
        }



        /// <summary>
        /// Recounts held and in-use card types. When fewer than GameFlags.MinDeckSize are in use
        /// and some held types are not, it adds unused held types to the deck in array order until
        /// it reaches the minimum or runs out. With a minimum of 8, 12 types held and 5 in use give
        /// CardsRequired 3, so the first three unused types are added and TotalCardsInUse becomes
        /// 8.
        /// </summary>
        void CheckDeckUse(Player player)
        {
            totalcardsheld = 0;
            TotalCardsInUse = 0;

            for (int i =0; i < player.cardCollection.heldcards.Length;i++)
            {
                if (player.cardCollection.heldcards[i].GetTotalOfThisCard() > 0)
                {
                    totalcardsheld++;
                    if (player.cardCollection.heldcards[i].CardIsInUse())
                    {
                        TotalCardsInUse++;
                    }
                }
            }

            // If every held type is already in use there is nothing to add, even below the
            // minimum.
            if (totalcardsheld > TotalCardsInUse)
            {
                if (TotalCardsInUse < GameFlags.MinDeckSize)
                {
                    int CardsRequired = GameFlags.MinDeckSize - TotalCardsInUse;

                    for (int i = 0; i < player.cardCollection.heldcards.Length; i++)
                    {
                        if (player.cardCollection.heldcards[i].GetTotalOfThisCard() > 0)
                        {
                            if (CardsRequired > 0)
                            {
                                if (!player.cardCollection.heldcards[i].CardIsInUse())
                                {
                                    CardsRequired--;
                                    TotalCardsInUse++;
                                    player.cardCollection.heldcards[i].SetCardIsInDeck(true);
                                }
                            }
                        }
                    }

                    // Refreshes the collection's in-deck ticks after the flags change;
                    // SomethingChanged is not set here.
                    cardcollection.CheckTicks(player);
                }
                
            }

        }


        public void DrawDeckManagementManager()
        {
            
            // Text pixel scale: 3 by default, or the best match for 2.0 on the premium PC build.
            float fS = 3;
            if (DebugFlags.IsPremiumPCVersion)
            {
                fS = RenderMath.GetPixelSizeBestMatch(2.0f);
            }
            bgimage.DrawBGImage();

            // The draw order sets the layering: background, collection, dimming, particles,
            // heading and controls, then the event overlay and the pop-up on top.
            cardcollection.DrawCardCollectionManager(dosellofcollapse != null, ControllerSelectedIndex);

            // The dimming follows the collection's title lerp, up to 80% black.
            blackout.fAlpha = 0.8f * cardcollection.GetTitleLerp();
            blackout.DrawBlackOut(new Vector2(0, 0), AssetContainer.pointspritebatch03);


            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointBlendBatch02, 1, 1);


            
            screenheading.DrawScreenHeading(new Vector2(192, 80), 1.0f);

            close.DrawCloseButton(Vector2.Zero, 1.0f);

            topbar.DrawTopBarUIManager(new Vector2(256, 0));

            if (dosellofcollapse != null)
            {
                dosellofcollapse.DrawDoSellOrCollapse();
            }

            if (CPopUp != null)
            {
                CPopUp.DrawSimpleCharacterAndTextPopUp();
            }



            // The in-use/held counter and the minimum size appear only with deck management
            // enabled and more than 8 types held. The second line sits 10 × 4/3 × fS below the
            // first, which is 40 px at the default fS of 3.
            if (DebugFlags.HasDeckManagement && totalcardsheld > 8)
            {
                float ystart = 75;
                TextFunctions.DrawJustifiedText(Localization.GetText(1000) + ": " + TotalCardsInUse.ToString() + "/" + (totalcardsheld).ToString(), fS, new Vector2(640, ystart), Color.Goldenrod, 1, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, false);
                TextFunctions.DrawJustifiedText(Localization.GetText(1001) + ": " + GameFlags.MinDeckSize.ToString(), fS, new Vector2(640, ystart + (10 * (4.0f / 3))*fS), Color.Goldenrod, 1, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, false);

            }
        }
     
    }
}
