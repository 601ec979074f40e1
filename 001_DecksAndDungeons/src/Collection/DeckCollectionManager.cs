/*
 * Lays out every player card type in a scrollable grid, tinted in colour if the player has ever
 * held it and darkened otherwise, next to a text box showing the unlocked count. The constructor
 * places the cards row by row and computes how far the grid may scroll. Each update scrolls by
 * drag or mouse wheel, moves a controller cursor and checks taps. Any selection replaces the
 * shared SelectedPanel through the ref parameter handed in by CollectionManager. Drawing shifts
 * every card by the scroll offset and highlights the selected card and the controller cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Cards;
using GalvoVio;
using Buttons = GalvoVio.Buttons;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.Collection
{
    class DeckCollectionManager
    {

        Selected.SelectedPanel selectedpanel;
        List<GamePlay.HUD.CHaracterHUD.Cards.CardRendererer> cards;
        SimpleTextBox simpletextbox;



        /// <summary>
        /// Only Y is used, and it is kept between Min and 0; negative values move the grid up.
        /// </summary>
        Vector2 CurrentDragOffset;



        /// <summary>
        /// Lowest allowed scroll offset; it stays 0 when the last row fits above y 640, which turns
        /// scrolling off.
        /// </summary>
        float Min;
        /// <summary>
        /// -1 means no card is selected.
        /// </summary>
        int SelectedCard;
        /// <summary>
        /// Parallel to cards by index, and used to mark the detail panel as locked.
        /// </summary>
        List<bool> IsUnlocked;



        Buttons.ButtonRepeater repeater;



        /// <summary>
        /// Cursor for directional input; it is separate from SelectedCard until a move copies it
        /// over.
        /// </summary>
        int ControllerSelectedIndex;
        int MaxPerRow;


        public DeckCollectionManager(Player player)
        {

            ControllerSelectedIndex = 0;


            cards = new List<GamePlay.HUD.CHaracterHUD.Cards.CardRendererer>();
            IsUnlocked = new List<bool>();
            MaxPerRow = 5;

            int RowNo = 0;
            int PositionNo = 0;

            int Unlocked = 0;



            float Scale = RenderMath.GetPixelSizeBestMatch(1.2f);

            if (DebugFlags.IsPremiumPCVersion ==false)
            {
                Scale = 2f;
            }



            if (DebugFlags.IsPremiumPCVersion)
            {
                // On PC, the row holds as many cards as fit in 650 pixels at 64 per unit of scale;
                // for example, Scale 2 gives 650/128 = 5.
                MaxPerRow = 650 / (int)(Scale * 64f);
            }


            for (int i = 0; i < (int)CardType.PlayerCardsCount; i++)
            {

                cards.Add(new GamePlay.HUD.CHaracterHUD.Cards.CardRendererer(true,-1));


                // W is both the horizontal step and the row spacing, and H is the left margin; on
                // notched screens the step is a fixed 130.
                float W = 70f*Scale;
                float H = 40f*Scale;

                if(GameFlags.HasNotch == true)
                {

                    W = 130f;
                }

                // For example, with Scale 2 and a screen ratio of 1, W is 140, so the first card
                // of row 1 sits at y 120 + 70 + 140 = 330.
                cards[i].vLocation = new Vector2(H+ (W * PositionNo), 120f + 35f*Scale*Galvovio.ScreenRatioUpwardsMultiplier.Y + W*Galvovio.ScreenRatioUpwardsMultiplier.Y * RowNo);
                cards[i].scale = Scale;

                cards[i].SetNewCard(new GamePlay.Deck.Held_Card((CardType)i,0));

               


                if (GameFlags.HasNotch == true && GameFlags.IsNotchRight==false)
                {
                    cards[i].vLocation.X += GameFlags.NotchWidth;
                }

                // A card counts as unlocked if the player has ever held at least one copy.
                if (player.cardCollection.CardsHeldEver[i] > 0)
                {
                    Unlocked++;
                    IsUnlocked.Add(true);
                }
                else
                {
                    IsUnlocked.Add(false);
                    cards[i].SetAllColours(0.2f, 0.2f, 0.2f);
                    cards[i].CardIcon.SetAllColours(0, 0, 0);
                }
                PositionNo++;

                // Wraps to the next row, so with 5 per row card 5 starts row 1 at position 0.
                if(PositionNo >= MaxPerRow)
                {
                    PositionNo = 0;
                    RowNo++;
                }
            }

            SelectedCard = -1;


            float Size = 3f;


            if (DebugFlags.IsPremiumPCVersion)
            {
                Size = RenderMath.GetPixelSizeBestMatch(1.5f);
            }



            simpletextbox = new SimpleTextBox(string.Format(Localization.Localization.GetText(Localization.TextEnum.DECKSUNLOCKSINFO), Unlocked, cards.Count), 225f, true, Size,true);


            // For example, if the last card is at y 900, Min becomes -260, letting the grid move
            // up 260 pixels.
            if(cards[cards.Count-1].vLocation.Y > 640f)
            {
                Min = cards[cards.Count - 1].vLocation.Y;

                Min -= 640f;
                Min *= -1;
            }


            repeater = new Buttons.ButtonRepeater();
        }



        public void UpdateDeckCollectionManager(float DeltaTime, Player player, ref Selected.SelectedPanel selectedpanel)
        {

            Buttons.DirectionPressed dp;

            if (Min != 0f)
            {

                float Resistance = 100f;

                // Wheel movement is fed in as a drag with no resistance, but it is dropped when it
                // pushes past a limit: downward wheel input is ignored at Min and upward input is
                // ignored at 0.
                if (player.inputmap.momentumwheel.MovementThisFrame != 0)
                {
                    Resistance = 0f;

                    if ((CurrentDragOffset.Y > Min || player.inputmap.momentumwheel.MovementThisFrame >= 0f) && (CurrentDragOffset.Y < 0 || player.inputmap.momentumwheel.MovementThisFrame <= 0f))
                    {
                        player.player.touchinput.DragActive = true;
                        player.player.touchinput.DragVectorThisFrame.Y = player.inputmap.momentumwheel.MovementThisFrame * 1.0f;
                    }


                }


                // Adds the spring step computed from the drag state and resistance, bounded by the
                // Min to 0 range.
                CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y,
                                                Resistance, Min, 0f, CurrentDragOffset.Y, true);
            }








            bool KeyBoardShortCut = false;

            if (repeater.UpdateMenuRepeats(DeltaTime, out dp, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyDown], 
                player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyUp],
                player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyLeft],
                player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyRight]))
            {
                // Left and right wrap around the whole list, from the last card back to the first.
                // Up and down move by one row only if that card exists; otherwise nothing is
                // selected and no sound plays.
                switch (dp)
                {
                    case Buttons.DirectionPressed.Right:

                        ControllerSelectedIndex++;

                        if(ControllerSelectedIndex > cards.Count - 1)
                        {
                            ControllerSelectedIndex = 0;
                        }
                        KeyBoardShortCut = true;

                        break;

                    case Buttons.DirectionPressed.Left:
                        ControllerSelectedIndex--;

                        if (ControllerSelectedIndex < 0)
                        {
                            ControllerSelectedIndex = cards.Count-1;
                        }
                        KeyBoardShortCut = true;

                        break;


                    case Buttons.DirectionPressed.Down:

                        if(ControllerSelectedIndex+ MaxPerRow < cards.Count)
                        {
                            ControllerSelectedIndex += MaxPerRow;
                            KeyBoardShortCut = true;
                        }


                        break;

                    case Buttons.DirectionPressed.Up:

                        if (ControllerSelectedIndex - MaxPerRow >= 0)
                        {
                            ControllerSelectedIndex -= MaxPerRow;
                            KeyBoardShortCut = true;
                        }


                        break;

                }


                // Every successful move also selects the cursor card and opens a new panel,
                // flagged as locked if the card was never held.
                if (KeyBoardShortCut)
                {
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick,-0.5f,0.2f);
                    SelectedCard = ControllerSelectedIndex;
                    selectedpanel = new Selected.SelectedPanel((CardType)SelectedCard, !IsUnlocked[SelectedCard]);
                }


            }




            for (int i = 0; i < cards.Count; i++)
            {
                if (cards[i].CheckForTaps(player, CurrentDragOffset))
                {
                    // Tapping the selected card again clears the selection and slides the panel
                    // out; tapping another card opens a new panel for it.
                    if (SelectedCard != i)
                    {
                        SelectedCard = i;
                    }
                    else
                    {
                        SelectedCard = -1;
                    }
                    if (SelectedCard > -1)
                    {
                        selectedpanel = new Selected.SelectedPanel((CardType)SelectedCard, !IsUnlocked[SelectedCard]);
                    }
                    else
                    {
                        selectedpanel.LerpOff();
                    }
                }
            }

            simpletextbox.UpdateSimpleTextBox(DeltaTime, player);
        }



        public void DrawDeckCollectionManager()
        {


            for (int i = 0; i < cards.Count; i++)
            {
                cards[i].vLocation = cards[i].vLocation;
                // A card is highlighted if it is the selected card, or if it is under the cursor
                // while a controller is in use.
                cards[i].DrawCardRendererer(CurrentDragOffset, i == SelectedCard || (ControllerSelectedIndex == i && GameFlags.IsUsingController),	false, AssetContainer.pointspritebatch03);
            }

            // With a notch on the right, the text box is shifted left by the notch width.
            if (GameFlags.HasNotch == true && GameFlags.IsNotchRight == true)
            {

              simpletextbox.DrawSimpleTextBox(new Vector2(850f - GameFlags.NotchWidth, 200f));

            }
            else
            {

                simpletextbox.DrawSimpleTextBox(new Vector2(850f, 200f));
                

            }
           

            if (selectedpanel != null)
            {
                selectedpanel.DrawSelectedPanel();
            }



        }

    }
}
