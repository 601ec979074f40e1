/*
 * Runs the pack-opening sequence: the pack animates until it reports done, which latches
 * HasStartedCards and starts the won cards. Once the won-cards manager allows exit, a continue
 * button slides in under a lerp. UdpateCardRevealAnimator returns true when that button is clicked
 * or Confirm is pressed, but only after exit is allowed.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;


namespace DecksAndDungeons.CardShop.CardReveal
{
    class CardRevealAnimator
    {
        private MainCardPack maincardpack;
        private CardsWonManager carswonmanager;
        private bool HasStartedCards;
        private LerpHandler_Float lerper;
        private TextButton textbutton;


        public CardRevealAnimator(Player player)
        {
            textbutton = new TextButton(GalvoVio.Localization.Localization.GetText(132), 150);
            textbutton.vLocation = new Vector2(900, 700);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true,1,0,3);

            textbutton.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm),false);
           
            // The player's PRm and SC stats go to the pack, and the won cards start from the pack
            // renderer's location.
            maincardpack = new MainCardPack(player.livestats.PRm ,player.livestats.SC);

            carswonmanager = new CardsWonManager(maincardpack.cardrenderer.vLocation,player);
        }

        public bool UdpateCardRevealAnimator(float DeltaTime,Player player)
        {
            // This latches: once the pack reports done, later false results do not stop the cards.
            if(maincardpack.UpdateMainCardPack(DeltaTime))
            {
                HasStartedCards = true;
            }
            bool CanExit = false;
            if (HasStartedCards)
                CanExit = carswonmanager.UpdateCardsWonManager(DeltaTime,player);


            if (CanExit)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                // The button's x offset is 1024 × the lerp value, so it slides from 1024 px toward
                // 0 as the value falls.
                if (textbutton.UpdateTextButton(player, new Vector2(1024*lerper.Value,0),DeltaTime) || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
                    return true;
            }

            return false;

        }

        public void DrawCardRevealAnimator()
        {
            maincardpack.DrawMainCardPack();

            if (HasStartedCards)
                carswonmanager.DrawCardsWonManager();

            // The button is drawn only once the lerp value is below 1.
            if (lerper.Value < 1)
                textbutton.DrawTextButton(new Vector2(lerper.Value*1024,0), AssetContainer.pointspritebatch05);
        }
    }
}
