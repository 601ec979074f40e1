/*
 * Builds a one-line status bar for the event screen and rebuilds it at most about once per second
 * instead of every frame. The text starts with the master event's current event number, or
 * "UNKNOWN" when eventuser has no such series. Notices from the internet and login check and from
 * the time manager's readiness flag are appended to it. DrawConsoleText renders the last built
 * text near the bottom of the screen.
 */
namespace DecksAndDungeons.Clan.Text
{
    class ConsoleText
    {
       
        float Timer;

        string debugText;
        string MasterID;

        /// <summary>
        /// Seconds between rebuilds of the status text.
        /// </summary>
        float QueryGap_seconds = 1.0f;

        //----------------------------------
        public ConsoleText(string _MasterID)
        {
            debugText = "";
            MasterID = _MasterID;
            // Starting at the gap means the first Update with a positive DeltaTime rebuilds the
            // text at once.
            Timer = QueryGap_seconds;
        }

        //----------------------------------
        public void UpdateConsoleText(Player player, float DeltaTime)
        {
            // The timer is reset to zero rather than reduced by the gap, so any time over the gap
            // is dropped.
            Timer += DeltaTime;
            if (Timer > QueryGap_seconds)
            {
                //do a few updates
                //enough to be an information bar
                Timer = 0.0f;

                DecksAndDungeons.Events.PlayerDir.MasterEvent me = player.eventuser.GetThisMasterEvent(MasterID);
                if (me != null)
                {
                    debugText = "EVENT " + me.CurrentEventID.ToString();
                }
                else
                {
                    debugText = "EVENT UNKNOWN";
                }

                bool hasInternet;
                bool logstatus;
                Server.SeverQueue.ServerRequestManager.DoInternetCheck(out hasInternet, out logstatus);

                bool isReady;
                // Only the readiness flag is used. The returned time is discarded.
                Game1.timemanager.GetDateTimeNow(out isReady);

                if (hasInternet)
                {
                    debugText += ", NO INTERNET CONNECTION";
                }
                if (logstatus)
                {
                    debugText += ", NOT LOGGED INTO SERVER";
                }
                if (!isReady)
                {
                    debugText += ", TIME ERROR";
                }

            }

        }

        //----------------------------------
        public void DrawConsoleText()
        {
            // The y position sits 20 scaled units above 768, so it follows the screen ratio
            // multiplier.
            GalvoVio.TextFunctions.DrawTextWithDropShadow(debugText, 2, new Microsoft.Xna.Framework.Vector2(1000, 768f - 20f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), Microsoft.Xna.Framework.Color.Goldenrod, 0.7f, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, true);
        }
    }
}
