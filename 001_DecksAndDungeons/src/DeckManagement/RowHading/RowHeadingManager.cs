/*
 * Draws and updates the heading bar for one card type's row: the card name, a back button and, for
 * cards that can be sold, an auto-sell toggle. The toggle flips the player's per-type auto-sell
 * flag and rebuilds its own button so the label changes. When auto-sell is turned on, it opens a
 * pop-up through DeckManagementManager's static CPopUp. Update returns the back button's result.
 */
using System;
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
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.Characters;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.DeckManagement.RowHading
{
    class RowHeadingManager
    {
        ScreenHeading screenheading;

        CloseButton closebutton;
        Vector2 ExtraOffset;

        TextButton AutoSell;

        CardType cardtype;
        public RowHeadingManager(CardType _cardtype, Player player)
        {
          
            cardtype = _cardtype;
            screenheading = new ScreenHeading(CardData.GetCardName(cardtype), 400, false);
            closebutton = new CloseButton();
            closebutton.vLocation = new Vector2(215, 0);
            // Starts from a base offset; the Y lines below then add −80 × (ratio − 1) and +50 ×
            // (ultra-wide multiplier − 1). With both multipliers at 1 the offset stays (150,
            // −100).
            ExtraOffset = new Vector2(150, -100);

            ExtraOffset.Y -= 80 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            ExtraOffset.Y += 80;

            ExtraOffset.Y += 50 * Galvovio.UltraWideSreenUpwardsMultiplier;
            ExtraOffset.Y -= 50;
            closebutton.SetAsBack();


            CreateAutoSell(player);
        }

        /// <summary>
        /// Created only when the card can be sold. The label is text 1051 filled with 1052 when
        /// auto-sell is off or 1053 when it is on, and the button gets a locked alpha of 0.6 while
        /// auto-sell is off.
        /// </summary>
        void CreateAutoSell(Player player)
        {
            if (player.cardCollection.GetCanSellThisCard(cardtype))
            {
                string ButtonText = String.Format(Localization.GetText(1051), Localization.GetText(1052));
                bool Locked = false;
                if (player.cardCollection.HasAutoSell[(int)cardtype] == true)
                {
                    Locked = true;
                    ButtonText = String.Format(Localization.GetText(1051), Localization.GetText(1053));
                }
                AutoSell = new TextButton(ButtonText, 350f);

                if (!Locked)
                {
                    AutoSell.SetLockedAlpha(0.6f);
                }
            }
        }

        /// <summary>
        /// Always reports that nothing was deselected.
        /// </summary>
        public bool TryToDeselect(Vector2 Offset)
        {
            return false;
        }
        public bool UpdateRowHeadingManager(Vector2 Offset,Player player, float DeltaTime)
        {
            // Hit-tested at the same position it is drawn: the close button location plus
            // ExtraOffset plus 250 px to the right.
            if (AutoSell != null && AutoSell.UpdateTextButton(player, Offset + ExtraOffset + closebutton.vLocation + new Vector2(250, 0), DeltaTime, 0))
            {
                player.cardCollection.HasAutoSell[(int)cardtype] = !player.cardCollection.HasAutoSell[(int)cardtype];
                CreateAutoSell(player);
                if (player.cardCollection.HasAutoSell[(int)cardtype] == true)
                {
                    DeckManagementManager.CPopUp = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.Milla, Localization.GetText(1054), 0.6f, -1, false));
                }
            }
            // True when back is pressed; a toggle press above does not end the update early.
            return closebutton.UpdateCloseButton(Offset + ExtraOffset, player);
        }

        public void DrawRowHeadingManager(Vector2 Offset, float Alpha)
        {
            
            // Alpha drives a slide rather than a fade: at 0.5 the heading sits 500 px to the left,
            // and alpha is then fixed at 1.
            Offset.X += (1- Alpha) * -1000;
            Alpha = 1.0f;
            screenheading.DrawScreenHeading(Offset + ExtraOffset + new Vector2(25, 0), Alpha);
            closebutton.DrawCloseButton(Offset + ExtraOffset, Alpha);

            if (AutoSell != null)
            {
                AutoSell.DrawTextButton(closebutton.vLocation + ExtraOffset + Offset + new Vector2(250, 0), 1.0f);
            }
        }


    }
}
