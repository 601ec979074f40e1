/*
 * Shows three action buttons for a card summary, left to right: merge, sell and select all. Each
 * frame UpdateCardButons reads mouse clicks, or a controller confirm on the highlighted index. For
 * a sell or merge it passes a new DoSellOrCollapse back through its ref parameter, and it keeps
 * the select-all label in step with the caller's flag. DrawCardButons uses the same
 * ControllerSelected index to highlight one button. DisableFuse sets a flag that both methods read
 * to block and dim merging.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Text;
using GalvoVio.Localization;
using DecksAndDungeons.Cards;
using GalvoVio.Objects;
using GalvoVio.Buttons;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Audio;
using DecksAndDungeons.DeckManagement.CardRow;
using DecksAndDungeons.DeckManagement.ActionSummary;


using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.DeckManagement.CardSummary
{
    class CardButons
    {
        /// <summary>
        /// Merge button, controller index 0; a press raises a Merge event.
        /// </summary>
        TextButton Collapsebutton;
        /// <summary>
        /// Controller index 1.
        /// </summary>
        TextButton SellButton;
        /// <summary>
        /// Controller index 2; updated and drawn only when the card array has more than one entry.
        /// </summary>
        TextButton SelectAll;
        TextButton RemoveFromHand;

        /// <summary>
        /// When true, a merge press plays a lower rejection sound instead of raising an event, and
        /// the merge button is drawn at 40% alpha.
        /// </summary>
        bool FuseDisabled;
        /// <summary>
        /// Local copy of the caller's select-all flag, compared on each update to catch changes
        /// made outside this class.
        /// </summary>
        bool AllSelected;
        ButtonRepeater repeater;
        /// <summary>
        /// Highlighted button for controller input: 0 merge, 1 sell, 2 select all.
        /// </summary>
        int ControllerSelected;
        public CardButons()
        {
            repeater = new ButtonRepeater();
            Collapsebutton = new TextButton(Localization.GetText(601), 280f);
            SellButton = new TextButton(Localization.GetText(597), 280f);

            // Only the Y positions are scaled by the screen ratio multiplier; the X positions are
            // fixed.
            Collapsebutton.vLocation = new Vector2(150, 100 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            SellButton.vLocation = new Vector2(450,  100 * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            SelectAll = new TextButton(Localization.GetText(602), 280f);
            SelectAll.vLocation = new Vector2(800,  100 * Galvovio.ScreenRatioUpwardsMultiplier.Y);


            // Every button shows the confirm face, because a controller confirm presses whichever
            // button is highlighted.
            SellButton.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm));
            Collapsebutton.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm));
            SelectAll.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm));
        }

        public void DisableFuse(bool _FuseDisabled)
        {
            FuseDisabled = _FuseDisabled;
        }

        public void UpdateCardButons(Vector2 Offset, Player player, ref DoSellOrCollapse dosellofcollapse, List<int> SelectedSubCardWhenInMergeView, List<CollectedCardDisplay> collectedcard, CardType cardtype, float DeltaTime, ref bool _AllSelected, int CardArrayLength)
        {
            DirectionPressed dp;
            // Up and down are passed as false, so only left and right steps come back, repeating
            // at the repeater's rate while held.
            if (repeater.UpdateMenuRepeats(DeltaTime, out dp, false, false, player.inputmap.HeldButtons[29], player.inputmap.HeldButtons[30]))
            {

                // With a single card the select-all button is hidden, so the index stops at 1;
                // with two or more cards it can reach 2.
                int MaxAmount = 1;
                if (CardArrayLength > 1)
                {
                    MaxAmount = 2;
                }

                // Right raises the index and left lowers it, because merge (0), sell (1) and
                // select all (2) run left to right on screen.
                if (dp == DirectionPressed.Right)
                {
                    if (ControllerSelected < MaxAmount)
                    {
                        ControllerSelected++;
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f, 0);

                    }
                }
                else if (dp == DirectionPressed.Left)
                {
                    if (ControllerSelected > 0)
                    {
                        ControllerSelected--;
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f, 0);
                    }
                }
            }

            // Confirm pressed this frame; it is combined below with the highlighted index so that
            // only one button fires.
            bool DirectConfirm = false;
            if (player.inputmap.PressedThisFrame[0])
            {
                DirectConfirm = true;
                
            }
            

            // && binds tighter than ||, so this fires on a mouse click, or on a controller confirm
            // while sell is highlighted. The event goes out through the ref parameter and replaces
            // any event already there.
            if (SellButton.UpdateTextButton(player, Offset, DeltaTime) || ControllerSelected == 1 && DirectConfirm &&GameFlags.IsUsingController)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickSingle, 0,1f,0);
                dosellofcollapse = new DoSellOrCollapse(SellCollapseEventType.Sell, player, SelectedSubCardWhenInMergeView, collectedcard, cardtype);
               
            }
            if (Collapsebutton.UpdateTextButton(player, Offset, DeltaTime) || ControllerSelected == 0 && DirectConfirm &&GameFlags.IsUsingController)
            {
                // With fusing disabled the press is still taken, but it only plays a lower-pitched
                // sound and creates no event.
                if (!FuseDisabled)
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0, 1f, 0);
                    dosellofcollapse = new DoSellOrCollapse(SellCollapseEventType.Merge, player, SelectedSubCardWhenInMergeView, collectedcard, cardtype);
                }
                else
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickTwo, -0.5f, 1, 0);

                }
            }
            

            // The caller can change the flag between calls. When it differs from the local copy,
            // the label and a sound are updated and the copy is resynced.
            if (AllSelected != _AllSelected)
            {
                if (_AllSelected == true)
                {
                    // Text 603 is the label while everything is selected, and 602 otherwise.
                    SelectAll.SetText(Localization.GetText(603));
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0, 1f, 0);
                }
                else
                {
                    SelectAll.SetText(Localization.GetText(602));
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickTwo, 0, 1f, 0);
                }
                AllSelected = _AllSelected;
                
            }

            if (CardArrayLength > 1)
            {
                // This toggle sets both the ref flag and the local copy, so the sync block above
                // sees no difference on the next call and this path plays no sound.
                if (SelectAll.UpdateTextButton(player, Offset, DeltaTime) || ControllerSelected == 2 && DirectConfirm && GameFlags.IsUsingController)
                {
                    
                    if (AllSelected == false)
                    {
                        _AllSelected = true;
                        AllSelected = true;
                        SelectAll.SetText(Localization.GetText(603));
                    }
                    else
                    {
                        _AllSelected = false;
                        AllSelected = false;
                        SelectAll.SetText(Localization.GetText(602));
                    }
                }
            }
        }

        public void DrawCardButons(Vector2 Offset, float Alpha, int CardArrayLength)
        {
            // MouseOver is forced true on each draw for the highlighted button; any index other
            // than 0 or 1 highlights select all.
            if (GameFlags.IsUsingController)
            {
                if (ControllerSelected == 0)
                {
                    Collapsebutton.MouseOver = true;
                }
                else if (ControllerSelected == 1)
                {
                    SellButton.MouseOver = true;
                }
                else
                {
                    SelectAll.MouseOver = true;
                }
            }
            SellButton.DrawTextButton(Offset, Alpha);
            if (CardArrayLength > 1)
            {
                SelectAll.DrawTextButton(Offset, Alpha);
            }

            // Alpha is lowered only after sell and select all are drawn, so the dimming falls on
            // the merge button alone.
            if (FuseDisabled)
            {
                Alpha *= 0.4f;
            }
            
            Collapsebutton.DrawTextButton(Offset, Alpha);
        }
    }
}
