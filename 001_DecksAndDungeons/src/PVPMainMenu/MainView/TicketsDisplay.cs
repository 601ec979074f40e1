/*
 * Recomputes two status lines every frame from the player's PVP data and draws them near the top
 * of the screen. The first line is the ticket count, or else the time until the next ticket; the
 * second is the time until the event ends, or a localized message instead.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.PVPMainMenu.MainView
{
    class TicketsDisplay
    {
        string DRAWNTHIS;
        string TimeLeft;
        public TicketsDisplay(Player player)
        {
            DRAWNTHIS = "  ";
            TimeLeft = "  ";
        }
        public void UpdateTicketsDisplay(Player player, float DeltaTime)
        {
            int N = 0;
            // The count of tickets fills the format text only when the check with false passes;
            // otherwise the countdown to the next ticket is shown.
            if (player.pvpstuff.HasPVPTickets(false, player,ref N))
            {
                DRAWNTHIS = string.Format(Localization.GetText(978) , N);
            }
            else
            {
                bool Failed;
                DRAWNTHIS = player.pvpstuff.GetTimeToNextTicket(player, out Failed);
                // If the countdown cannot be computed, a fallback text is shown only when the
                // check with true also finds no tickets; otherwise the string returned by the
                // countdown call stays.
                if(Failed)
                {
                    int Temp = 0;
                    if(!player.pvpstuff.HasPVPTickets(true,player,ref Temp))
                    {
                        DRAWNTHIS = Localization.GetText(1065);
                    }
                }
                    
            }
            bool U;
            TimeLeft = Localization.GetText(971) + player.pvpstuff.GetTimeIntilEventEnds(out U);
            // When the out flag is set, the end-time string is replaced entirely by a single
            // localized text.
            if(U)
            {
                TimeLeft = Localization.GetText(972);
            }
        }
        public void DrawTicketsDisplay()
        {
            TextFunctions.DrawJustifiedText(DRAWNTHIS, 4.0f, new Vector2(600.0f, 80.0f), Color.Goldenrod, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch03);
            TextFunctions.DrawJustifiedText(TimeLeft, 3.0f, new Vector2(600.0f, 120.0f), Color.Goldenrod, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch03);

        }
    }

}
