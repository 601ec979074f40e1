/*
 * Declares a ribbon card pack entry whose constructor, update and draw methods all have empty
 * bodies.
 */
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.CardShop.CardInformation.CardRibbon
{
    class CardPackOnRibbon
    {



        public CardPackOnRibbon()
        {

        }


        public void UPdtCardPackOnRibbon()
        {
            
        }

        public void DrawCardPackOnRibbon()
        {

        }

    }
}
