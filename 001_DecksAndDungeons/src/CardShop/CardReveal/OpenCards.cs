/*
 * Runs the pack-opening screen: background, rising particles, fog and the card reveal animator.
 * When the animator's update returns true, it plays a click and picks the next game state with a
 * screen fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Fog;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;

namespace DecksAndDungeons.CardShop.CardReveal
{
    class OpenCards
    {
        BGImage bgimage;
        FogManager fog;
        bool Exiting;
        CardRevealAnimator cardreveal;
        public OpenCards(Player player)
        {
            fog = new Fog.FogManager(false);
            bgimage = new BGImage();
            cardreveal = new CardRevealAnimator(player);
            Exiting = false;
        }

        public void UpdateOpenCards(float DeltaTime, Player player)
        {
            TitleScreen.TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);
            fog.UpdateFogManager(DeltaTime);

            if (cardreveal.UdpateCardRevealAnimator(DeltaTime, player))
            {
                 // Without this flag, every later frame that reports done would replay the click
                 // and set the next state again.
                 if (Exiting == false)
                 {
                     Exiting= true;

                     Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.ClickOne, 0, 1, 0);

                     // GoToRogue returns to gameplay first. Otherwise, if PRmC counts more packs,
                     // it is decremented and PRm is set so CardsWonManager takes the premium path
                     // when setup reopens. Failing that, GBTAH goes to the auction house with its
                     // view reset, and anything else goes to store setup.
                     if (player.livestats.GoToRogue == true)
                     {
                         player.livestats.GoToRogue = false;
                         Game1.SetNextGameState(GAMESTATE.GamePlay);
                         Game1.screenfade.BeginFade(true);
                     }
                     else if (player.livestats.PRmC > 0)
                     {
                         player.livestats.PRmC--;

                         player.livestats.PRm = true;
                         Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                         Game1.screenfade.BeginFade(true);
                     }
                     else if (player.livestats.GBTAH == true)
                     {
                         player.livestats.GBTAH = false;
                         player.livestats.ResetAHView = true;
                         Game1.screenfade.BeginFade(true);
                         Game1.SetNextGameState(GAMESTATE.AuctionHouse);
                     }
                     else
                     {
                         Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                         Game1.screenfade.BeginFade(true);
                     }
                 }
            }
        }

        public void DrawOpenCards()
        {
            // Drawn back to front: background, particles, fog, then the cards.
            bgimage.DrawBGImage();
            TitleScreen.TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointspritebatch, 1, 1);
            fog.DrawFogManager(AssetContainer.pointBlendBatch02);
            cardreveal.DrawCardRevealAnimator();

        }
    }
}
