/*
 * Runs the daily challenge screen on top of the drawn overworld. A black overlay fades in behind a
 * DailyPanel, and a line shows the time to the next check-in. When the close button is pressed,
 * the overlay fades out and the panel slides off. Once the overlay reaches zero alpha, the game
 * switches back to the overworld state.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;


namespace DecksAndDungeons.DailyEvent
{
    class DailyEventMenu
    {

        BlackOut blackout;

        DailyPanel dailypanel;

        CloseButton close;

        bool Exiting;
        string TimeToNext;
        public DailyEventMenu(Player player)
        {
            // Refreshes the daily data before the panel is built, so the rows reflect the current
            // day.
            player.dailydata.CheckNewDaily(player);
            blackout = new BlackOut(768);
            blackout.SetAlpha(false, 0.3f, 0, 0.7f);
            dailypanel = new DailyPanel(player);
            close = new CloseButton();
        }
        public void UpdateDailyEventMenu(float DeltaTime, Player player)
        {
            bool Sameday;
            // Rebuilt every frame, so the countdown stays current.
            TimeToNext = GalvoVio.Localization.Localization.GetText(1070) + ": " + player.dailydata.dailycheckin.GetTimeUntilNextCheckIn(Game1.timemanager, out Sameday);


            blackout.UpdateColours(DeltaTime);
            dailypanel.UpdateDailyPanel(DeltaTime, player);

            if (close.UpdateCloseButton(Vector2.Zero, player))
            {
                // Exiting stops later presses from starting the fade and the slide again.
                if (Exiting == false)
                {
                    // Sets the flag that asks for the events sparkle to be checked.
                    player.livestats.CheckSparkleOnEvents = true;
                    Exiting = true;
                    blackout.SetAlpha(true, 0.4f, 1, 0);
                    dailypanel.Exit();
                }
            }

            // The state switch waits until the overlay alpha is exactly 0, after the fade-out
            // started on close.
            if(Exiting== true && blackout.fAlpha == 0)
            {
                Game1.SetNextGameState(GAMESTATE.OverWorld);
                Game1.ForceSwitchToNextGameState = true;
            }
        }
        public void DrawDailyEventMenu(OverworldManager overworldanager)
        {
            // The overworld is drawn first, so the overlay and the panel cover it.
            overworldanager.DrawOverworldManager();

            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);   
            dailypanel.DrawDailyPanel(TimeToNext);

            // The close button moves right by 400 times the panel's slide value, so it leaves
            // together with the panel.
            close.DrawCloseButton(new Vector2(dailypanel.lerper.Value * 400,0),1, AssetContainer.pointspritebatch05);
        }
    }
}
