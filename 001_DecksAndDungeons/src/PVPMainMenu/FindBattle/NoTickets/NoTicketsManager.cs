/*
 * Shows the screen for a player without PVP tickets and, where the daily state allows, lets them
 * watch an advert to collect more. MakeScreen builds the whole screen and is called again after
 * any collection attempt that follows an advert, so the message, ticket display and advert button
 * are rebuilt from the updated daily state and slide in again. Pressing the advert button either
 * grants tickets at once when ADisab() is true or starts a TDAdvertPlayer, whose outcome is polled
 * each frame and logged to analytics. Update returns true when the close button is pressed or when
 * tickets were collected this frame.
 */
using GalvoVio;
using DecksAndDungeons;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.PVPMainMenu.FindBattle.NoTickets
{
    class NoTicketsManager
    {
        DecksAndDungeons.GenericUI.CharacterAndText.CharacterAndTextManager charcter;
        GenericUI.CloseButton close;
        LerpHandler_Float lerper;
        PVPMainMenu.MainView.TicketsDisplay ticketsdisplay;
        GenericUI.WatchAdvertButton adbutton;
        /// <summary>
        /// This is non-null only while an advert is playing or while its failure result is waiting
        /// to be dismissed.
        /// </summary>
        ADplayer.TDAdvertPlayer tdadvertplayer;
        public NoTicketsManager(Player player)
        {
            MakeScreen(player);


        }

        void MakeScreen(Player player)
        {
            close = new GenericUI.CloseButton();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0f, 3f, false);
            ticketsdisplay = new PVPMainMenu.MainView.TicketsDisplay(player);
            // The button is cleared first so that the branch without an offer leaves no advert
            // button from an earlier build of the screen.
            adbutton = null;
            // Both the message and the advert button depend on this call; when it returns false,
            // only the other message is shown and no button is made.
            if (player.pvpstuff.daily.TryToCollect(Game1.timemanager, false, false))
            {
                charcter = new DecksAndDungeons.GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.PVPKnight,
                GalvoVio.Localization.Localization.GetText(1057) + "~" + GalvoVio.Localization.Localization.GetText(1091), 0.7f, -1, false);



                adbutton = new GenericUI.WatchAdvertButton(GalvoVio.Localization.Localization.GetText(1093), player, 350f);
                // The show event is logged only when ADisab() is false, the same condition that
                // sends a press to a real advert below.
                if (player.stats.ADisab() == false)
                {
                    AnnalyticsEvents.AdvertFunnel_GetPVPTicketsShow(player);
                }
                adbutton.Location = new Vector2(800, 650);
            }
            else
            { 

          charcter = new DecksAndDungeons.GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.PVPKnight,
               GalvoVio.Localization.Localization.GetText(1057)+"~"+ GalvoVio.Localization.Localization.GetText(1092), 0.7f, -1, false);
            }
        }
        public bool UpdateNoTicketsManager(float DeltaTime, Player player)
        {
            bool retbool = false;
            if (tdadvertplayer!=null)
            {
                tdadvertplayer.UpdateAdvertPlayer(DeltaTime);
                if (tdadvertplayer.IsWaiting==false)
                {
                    if (tdadvertplayer.WasSuccess)
                    {
                        AnnalyticsEvents.AdvertFunnel_GetPVPTicketsSuccess(player);
                        // This collect call passes true; tickets are granted and the caller is
                        // told only if it succeeds, but the screen is rebuilt either way.
                        if (player.pvpstuff.daily.TryToCollect(Game1.timemanager, true, false))
                        {
                            player.pvpstuff.WatchedAdvertForTickets();
                            retbool = true;
                        }
                        adbutton = null;
                        tdadvertplayer = null;
                        MakeScreen(player);
                    }
                    else
                    {
                        // After a failed or timed-out advert, the player object stays until a tap
                        // release or a press on input 0 or 1 dismisses it, and only then is the
                        // kind of failure logged.
                        if (player.player.touchinput.ReleaseTapArray[0].X > 0|| player.inputmap.PressedThisFrame[0]||player.inputmap.PressedThisFrame[1])
                        {
                            if (tdadvertplayer.WasTimeout)
                            {
                                AnnalyticsEvents.AdvertFunnel_GetPVPTicketsTimeOut(player);
                            }
                            else
                            {
                                AnnalyticsEvents.AdvertFunnel_GetPVPTicketsFail(player);
                            }
                            // Clearing this press flag keeps the same press from being acted on
                            // again by code that reads it later in the frame.
                            player.inputmap.PressedThisFrame[1] = false;
                            tdadvertplayer = null;
                        }
                    }
                }
            }
            ticketsdisplay.UpdateTicketsDisplay(player, DeltaTime);
            charcter.UpdateCharacterAndTextManager(DeltaTime, true);
            lerper.UpdateLerpHandler(DeltaTime);


            if (DebugFlags.hasadvertsforextraPVPTickets)
            {
                // The button responds only when the debug flag enables advert offers and the
                // screen has fully slid in, meaning the lerp is exactly zero.
                if (adbutton != null && lerper.Value == 0)
                {
                    if (adbutton.UpdateWatchAdvertButton(Vector2.Zero, player, DeltaTime))
                    {
                        // When ADisab() is true the advert is skipped and tickets are collected
                        // directly, using the same steps as the success path above.
                        if (player.stats.ADisab())
                        {
                            if (player.pvpstuff.daily.TryToCollect(Game1.timemanager, true, false))
                            {
                                retbool = true;
                                player.pvpstuff.WatchedAdvertForTickets();
                            }
                            MakeScreen(player);

                        }
                        else
                        {
                            AnnalyticsEvents.AdvertFunnel_GetPVPTicketsClick(player);
                            tdadvertplayer = new ADplayer.TDAdvertPlayer(false, player, false);
                        }
                    }
                }
            }

            // The close button is evaluated first in the OR, so it is updated every frame, even in
            // a frame where tickets were just collected.
            return close.UpdateCloseButton(Vector2.Zero, player) || retbool;
        }
        public void DrawNoTicketsManager()
        {

            ticketsdisplay.DrawTicketsDisplay();
            // The character, advert button and close button all slide together; a lerp value of 1
            // puts them 1024 units to the right.
            charcter.DrawCharacterAndTextManager(new Vector2(100, 600) + new Vector2(lerper.Value * 1024, 0), AssetContainer.pointspritebatch,false);
            if (DebugFlags.hasadvertsforextraPVPTickets)
            {
                if (adbutton != null)
                {
                    adbutton.DrawWatchAdvertButton(new Vector2(lerper.Value * 1024, 0), AssetContainer.pointspritebatch);
                }
            }
            close.DrawCloseButton(new Vector2(lerper.Value * 1024f, 0f), 1f);
            if (tdadvertplayer!=null)
            {
                // The advert player is drawn last so it appears above the rest of the screen.
                tdadvertplayer.DrawAdvertPlayer();
            }
        }

    }
}
