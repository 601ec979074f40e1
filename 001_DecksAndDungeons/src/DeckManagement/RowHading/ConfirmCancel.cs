/*
 * Builds and runs a confirm panel for a card action, with a priced main button, an optional
 * sell-one button and a close button. The constructor prices the main button from the fusion
 * results, from a single card's level, or from a given dust amount. AddSellOne adds the second
 * button and shifts the layout. UpdateConfirmCancel returns true when something happened, and uses
 * ExitNow and SellOne to say whether it was close, sell one or the main button. Update and draw
 * share the controller highlight index.
 */
using System;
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
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.DeckManagement.RowHading
{
    class ConfirmCancel
    {
        TextButton Confirm;

        CloseButton close;

        SellOrBuyButton sellorbuymanager;
        /// <summary>
        /// Null until AddSellOne is called; while it exists, left and right navigation is enabled.
        /// </summary>
        SellOrBuyButton sellorbuymanagerForOne;

        /// <summary>
        /// Zero with one button; AddSellOne sets X to 256 to separate the two buttons.
        /// </summary>
        Vector2 OffsetForBuySell = Vector2.Zero;
        /// <summary>
        /// 0 selects the main button and 1 the sell-one button.
        /// </summary>
        int ControllerSelectedIndex;

        ButtonRepeater repeater;
        public ConfirmCancel(Player player, CardType card, List<BestFitFusionEntry> BestFitResults, NumberObfiscatorV1 QDUst, bool MakeFatFrame = false, int DiscardAall = -1, bool IsOneCard = false, int SingleCardStartLevel = -1)
        {
            Confirm = new TextButton(Localization.GetText(176), 200f);
            close = new CloseButton();

            Confirm.vLocation = new Vector2(512, 650);

            ControllerSelectedIndex = 0;

            repeater = new ButtonRepeater();


            // Sums the cost of each result marked as a new card, looked up by the card's rarity
            // and its level minus one.
            int BuildCostCoin = 0;
            for (int i =0;i < BestFitResults.Count;i++)
            {
                if (BestFitResults[i].IsA_NewCard)
                {
                    BuildCostCoin += ec.GetECost(CardInfo.GetCardTypeToRarity(card), BestFitResults[i].CardLevel - 1);
                }
            }
            // A single card replaces the sum with one lookup at index (start level − 1) × 2 + 1; a
            // start level of 3 gives index 5.
            if (IsOneCard)
            {
                BuildCostCoin = ec.GetECost(CardInfo.GetCardTypeToRarity(card), (SingleCardStartLevel - 1) * 2 + 1);
            }

            // Integer division, so a cost of 25 becomes 2.
            if (DebugFlags.IsPremiumPCVersion)
            {
                BuildCostCoin /= 10;
            }


            RewardType rt = RewardType.Coin;
            // A dust amount overrides every coin cost above and switches the reward type; it is
            // negated, the same sign AddSellOne gives its value.
            if (QDUst != null)
            {
                BuildCostCoin = QDUst.GetUnvallidatedValue() * -1;
                rt = RewardType.Dust;
            }

            

            sellorbuymanager = new SellOrBuyButton(String.Format(Localization.GetText(606),DiscardAall),BuildCostCoin,rt, false,player,true, MakeFatFrame);
            sellorbuymanager.Location = new Vector2(512, 550);
        }

        public void AddSellOne(int Value,Player player)
        {
            // Starts the highlight on the new button.
            ControllerSelectedIndex = 1;
            OffsetForBuySell.X = 256;

            sellorbuymanagerForOne = new SellOrBuyButton(Localization.GetText(607), Value * -1, RewardType.Dust, false, player,true, true);
        }

        public bool UpdateConfirmCancel(Vector2 Offset, float DeltaTime, Player player, out bool ExitNow,bool CanDo, out bool SellOne)
        {

            DirectionPressed dp;
            if (repeater.UpdateMenuRepeats(DeltaTime, out dp, false, false, player.inputmap.HeldButtons[29], player.inputmap.HeldButtons[30]))
            {
                // Left moves to index 1 and right back to 0; with no second button the index is
                // held at 0.
                if (sellorbuymanagerForOne != null)
                {
                    if (dp == DirectionPressed.Left)
                    {
                        if (ControllerSelectedIndex < 1)
                        {
                            ControllerSelectedIndex++;
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f, 0);
                        }
                    }
                    else if (dp == DirectionPressed.Right)
                    {
                        if (ControllerSelectedIndex > 0)
                        {
                            ControllerSelectedIndex--;
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f, 0);
                        }
                    }
                }
                else
                {
                    ControllerSelectedIndex = 0;
                }
               
            }
            
            bool DirectConfirm = false;
            bool DirectCancel = false;

            if (GameFlags.IsUsingController)
            {
                if (player.inputmap.PressedThisFrame[0])
                {
                    // With one button, any confirm drives the main button. With two, index 0
                    // drives the main button through DirectCancel and any other index drives the
                    // sell-one button through DirectConfirm.
                    if (ControllerSelectedIndex == 0 || sellorbuymanagerForOne == null)
                    {
                        DirectCancel = true;
                    }
                    else if (ControllerSelectedIndex == 1 || sellorbuymanagerForOne != null)
                    {
                        DirectConfirm = true;
                    }
                }
            }
            SellOne = false;

            ExitNow = false;
            // A close press exits only while the screen fade targets alpha 0; otherwise it is
            // ignored this frame.
            if (close.UpdateCloseButton(Offset, player))
            {
                if (Game1.screenfade.fTargetAlpha == 0)
                {
                    ExitNow = true;
                    return true;
                }
              
            }

            // Without CanDo the action buttons are neither updated nor drawn, which leaves only
            // close.
            if (CanDo)
            {
                bool PlaySound;
                // The sell-one button is checked first and returns at once, so the main button is
                // not updated on a frame when it fires. It is placed at the main button's location
                // less the offset.
                if (sellorbuymanagerForOne != null)
                {
                    if (sellorbuymanagerForOne.UpdateSellOrBuyButton(player, Offset + sellorbuymanager.Location - OffsetForBuySell, DeltaTime, out PlaySound, ForceFromCntroller: DirectConfirm))
                    {
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0, 1f, 0);
                        SellOne = true;
                        return true;
                    }
                }

                // A main-button press returns true with ExitNow and SellOne both false.
                if (sellorbuymanager.UpdateSellOrBuyButton(player, Offset + OffsetForBuySell, DeltaTime, out PlaySound, ForceFromCntroller: DirectCancel))
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0, 1f, 0);
                    return true;
                }

              
            }

            return false;
        }

        public void DrawConfirmCancel(Vector2 Offset, SpriteBatch spritebatch, bool CanDo)
        {
            if (CanDo)
            {
                // Highlights the button that matches the index used in update.
                if (GameFlags.IsUsingController)
                {
                    if (ControllerSelectedIndex == 0 || sellorbuymanagerForOne == null)
                    {
                        sellorbuymanager.BuyButton.MouseOver = true;
                    }
                    else if (ControllerSelectedIndex == 1 || sellorbuymanagerForOne != null)
                    {
                        sellorbuymanagerForOne.BuyButton.MouseOver = true;
                    }
                }

                sellorbuymanager.DrawSellOrBuyButton(spritebatch, Offset + OffsetForBuySell);
                if (sellorbuymanagerForOne != null)
                {
                    sellorbuymanagerForOne.DrawSellOrBuyButton(spritebatch, Offset + sellorbuymanager.Location - OffsetForBuySell);
                }
            }
            close.DrawCloseButton(Offset, 1.0f, spritebatch);
        }
    }
}
