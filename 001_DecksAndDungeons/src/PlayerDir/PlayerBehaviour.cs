using System;
using GalvoVio;

namespace DecksAndDungeons.PlayerDir
{
    /// <summary>
    /// How the player uses the app, for analytics and offers: app starts, the days the app was
    /// started on and the time played. A new player, a loaded save and a resume from the
    /// background each count as one app start.
    /// </summary>
    class PlayerBehaviour
    {
        internal int TotalTimesAppLaunched;
        int TotalUniqueDaysAppLaunchedOn;
        DateTime LastDayAppLaunchedOn;
        /// <summary>
        /// Seconds played in earlier sessions.
        /// </summary>
        float SecondsPlayedBefore;
        DateTime SessionStart;

        public PlayerBehaviour()
        {
            LastDayAppLaunchedOn = DateTime.MinValue;
            CountAppLaunch();
        }

        /// <summary>
        /// Reads what SavePlayerbehaviour wrote, in the same order.
        /// </summary>
        public PlayerBehaviour(Reader reader)
        {
            reader.ReadInt("i", ref TotalTimesAppLaunched);
            reader.ReadInt("i", ref TotalUniqueDaysAppLaunchedOn);
            LastDayAppLaunchedOn = reader.ReadDateTime("i");
            reader.ReadFloat("i", ref SecondsPlayedBefore);
            CountAppLaunch();
        }

        public void SavePlayerbehaviour(Writer writer)
        {
            writer.WriteInt("i", TotalTimesAppLaunched);
            writer.WriteInt("i", TotalUniqueDaysAppLaunchedOn);
            writer.WriteDateTime("i", LastDayAppLaunchedOn);
            writer.WriteFloat("i", GetSecondsPlayed());
        }

        /// <summary>
        /// A start on a calendar day (local time) not seen before adds a unique day.
        /// </summary>
        void CountAppLaunch()
        {
            TotalTimesAppLaunched++;
            if (DateTime.Now.Date != LastDayAppLaunchedOn.Date)
            {
                TotalUniqueDaysAppLaunchedOn++;
                LastDayAppLaunchedOn = DateTime.Now.Date;
            }
            SessionStart = DateTime.UtcNow;
        }

        /// <summary>
        /// Back from the background. The game is not told when it went away, so the time up to
        /// now is banked as played before the new start is counted.
        /// </summary>
        public void Resume()
        {
            SecondsPlayedBefore = GetSecondsPlayed();
            CountAppLaunch();
        }

        float GetSecondsPlayed()
        {
            return SecondsPlayedBefore + (float)(DateTime.UtcNow - SessionStart).TotalSeconds;
        }

        /// <summary>
        /// Hours and minutes, e.g. "12:05".
        /// </summary>
        public string GetTimePlayedAsString()
        {
            TimeSpan played = TimeSpan.FromSeconds(GetSecondsPlayed());
            return ((int)played.TotalHours).ToString() + ":" + played.Minutes.ToString("00");
        }

        /// <summary>
        /// Grouped gives the band of ten the count falls in, e.g. "20-29", so analytics can
        /// group players; else the count itself.
        /// </summary>
        public string GetTotalApplicationStartUps(bool Grouped)
        {
            if (Grouped)
            {
                int band = TotalTimesAppLaunched / 10 * 10;
                return band.ToString() + "-" + (band + 9).ToString();
            }
            return TotalTimesAppLaunched.ToString();
        }

        public string GetTotalUniqueDaysAppLaunchedOn()
        {
            return TotalUniqueDaysAppLaunchedOn.ToString();
        }

        public int GetTotalUniqueDaysAppLaunchedOnAsInt()
        {
            return TotalUniqueDaysAppLaunchedOn;
        }
    }
}
