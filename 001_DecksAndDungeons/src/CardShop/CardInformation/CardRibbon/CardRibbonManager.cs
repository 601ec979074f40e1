/*
 * Declares the card ribbon holder. Its constructor takes a premium flag and a player but keeps
 * neither, and its update and draw methods have empty bodies.
 */
using System.Collections.Generic;


namespace DecksAndDungeons.CardShop.CardInformation.CardRibbon
{
    class CardRibbonManager
    {
        private List<CardPackOnRibbon> cardpacks;


        public CardRibbonManager(bool IsPremium, Player player)
        {

        }


        public void UpdateCardRibbonManager()
        {
           


        }

        public void DrawCardRibbonManager()
        {
            


        }


    }
}
