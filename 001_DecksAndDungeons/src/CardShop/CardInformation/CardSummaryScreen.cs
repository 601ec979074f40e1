/*
 * Combines a card ribbon, built from the premium flag and the player, and an info panel into one
 * screen object. Update and draw each forward to the ribbon first and then to the panel.
 */
using DecksAndDungeons.CardShop.CardInformation.CardRibbon;
using DecksAndDungeons.CardShop.CardInformation.LowerPanel;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.CardShop.CardInformation
{
    class CardSummaryScreen
    {
        private CardRibbonManager cardribbon;
        private InfoPanalManager infopanel;
        

        public CardSummaryScreen(bool IsPremium, Player player)
        {
            cardribbon = new CardRibbonManager(IsPremium, player);
            infopanel = new InfoPanalManager();
        }

        /// <summary>
        /// Despite its name, this updates both parts, the ribbon before the panel.
        /// </summary>
        public void UpdateCardRibbonManager()
        {
            cardribbon.UpdateCardRibbonManager();
            infopanel.UpdateLowerPanalManager();

        }

        public void DrawCardRibbonManager()
        {
            cardribbon.DrawCardRibbonManager();
            infopanel.DrawLowerPanalManager();

        }


    }
}
