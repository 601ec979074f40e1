/*
 * Declares the lower information panel class, which holds a character-and-text field; its
 * constructor, update and draw methods have empty bodies.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;



namespace DecksAndDungeons.CardShop.CardInformation.LowerPanel
{
    class InfoPanalManager
    {
        private CharacterAndTextManager characterandtext;

        public InfoPanalManager()
        {

        }

        public void UpdateLowerPanalManager()
        {

        }

        public void DrawLowerPanalManager()
        {

        }


    }
}
