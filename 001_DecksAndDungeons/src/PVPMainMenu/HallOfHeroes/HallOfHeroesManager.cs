/*
 * Opens the hall of heroes and fetches the records from the server only when the stored pull is
 * older than the previous event. While waiting, it shows a wait text and polls
 * player.pvpstuff.GetHallOfHeroes. A success builds the HallOfHerosList, and any other answer
 * forces a message. The close button slides in once the screen fade has finished and makes Update
 * return true when pressed.
 */
using GalvoVio;
using DecksAndDungeons;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.PVPMainMenu.HallOfHeroes
{
    class HallOfHeroesManager
    {
        LerpHandler_Float lerper;
        DecksAndDungeons.PVPMainMenu.LeaderBoards.WaitTextRenderer waitrenderer;
        HallOfHerosList halloflists;
        DecksAndDungeons.GenericUI.CloseButton closebutton;

        public HallOfHeroesManager(Player player)
        {

            // For example, with LastPull at 5, event 7 gives 5 < 6 and fetches, while event 6
            // gives 5 < 5, which is false, so the stored records are shown.
            if (player.pvpstuff.hallofherorecords.LastPull < player.pvpstuff.GetCurrentEventID()-1)
            {
                waitrenderer = new PVPMainMenu.LeaderBoards.WaitTextRenderer();
                bool HAS, SHOW;
                Server.SeverQueue.ServerRequestManager.GetHallOfHeros(player, out HAS, out SHOW);
                // If either out flag comes back set, nothing is awaited: a close button and the
                // forced message appear straight away.
                if (HAS || SHOW )
                {
                    closebutton = new GenericUI.CloseButton();
                    waitrenderer.ForceText(GalvoVio.Localization.Localization.GetText(128));
                }
            }
            else
            {
                closebutton = new GenericUI.CloseButton();
                halloflists = new HallOfHerosList(player);
            }
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 1, 0, 3, false);
            
        }


        public bool UpdateHallOfHeroes(float DeltaTime, Player player)
        {

            if (waitrenderer!=null)
            {
                waitrenderer.UpdateWaitTextRenderer(DeltaTime);
                if (  player.pvpstuff.GetHallOfHeroes !=  DataBinding.GameData.DecksServerResponseType.Type_None)
                {
                    if (player.pvpstuff.GetHallOfHeroes ==  DataBinding.GameData.DecksServerResponseType.Success)
                    {
                        halloflists = new HallOfHerosList(player);
                        waitrenderer = null;
                    }
                    else
                    {
                        waitrenderer.ForceText(GalvoVio.Localization.Localization.GetText(128));
                    }

                    // The close button is created on both success and failure, so the player can
                    // leave once the server has answered.
                    closebutton = new GenericUI.CloseButton();

                }
            }

            // Because the fade alpha must be exactly zero, the close button neither slides nor
            // responds until the fade has fully cleared.
            if (closebutton != null&& Game1.screenfade.fAlpha==0f)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                // A lerp value of 1 places the close button 400 units right of its resting spot.
                if (closebutton.UpdateCloseButton(new Vector2(lerper.Value*400f,0 ), player))
                {
                    return true;
                }
            }
            if (halloflists != null)
            {
                halloflists.UpdateHallOfHerosList(DeltaTime,player);

            }
            return false;
        }
        public void DrawHallOfHeroes()
        {

            if (waitrenderer!=null)
            {
                waitrenderer.DrawWaitTextRenderer();
            }
            if (halloflists!=null)
            {
                halloflists.DrawHallOfHerosList();
            }
            if (closebutton != null)
            {
                closebutton.DrawCloseButton(new Vector2(lerper.Value * 400f, 0), 1f);
            }
        }

    }
}
