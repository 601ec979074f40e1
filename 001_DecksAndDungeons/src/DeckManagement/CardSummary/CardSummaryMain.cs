/*
 * Declares a card summary type whose constructor, update and draw methods all have empty bodies,
 * so creating it or calling them has no effect on the screen.
 */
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
    class CardSummaryMain
    {
        public CardSummaryMain()
        {

        }

        public void UpdateCardSummaryMain()
        {

        }

        public void DrawCardSummaryMain()
        {

        }

    }
}
