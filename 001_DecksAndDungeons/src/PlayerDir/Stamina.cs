using GalvoVio;
using System;
namespace DecksAndDungeons.PlayerDir
{
    /// <summary>
    /// Stamina counts down from Max as fights are started and refills one point per interval
    /// measured from LastUsed. The count, LastUsed and FurthestFutureFound are all persisted, so
    /// the refill survives restarts.
    /// </summary>
    class Stamina
    {
        /// <summary>
        /// Refill interval is HoursPerStamina hours plus this many minutes. HoursPerStamina is
        /// never assigned here, so it stays 0 and the interval is 30 minutes.
        /// </summary>
        private int MinsPerStamina = 30;

        private GalvoVio.Objects.NumberObfiscatorV1 CurrentStami;
        private DateTime LastUsed;
        /// <summary>
        /// Latest clock reading taken while a refill was granted. LastUsed is never allowed to move
        /// behind it, so winding the device clock back cannot earn extra refills.
        /// </summary>
        private DateTime FurthestFutureFound;
        
        /// <summary>
        /// Static, so every Stamina instance shares the same cap.
        /// </summary>
        internal static int Max = 10;

        private int HoursPerStamina;

        public Stamina()
        {
            CurrentStami = new GalvoVio.Objects.NumberObfiscatorV1();
            CurrentStami.ForceSetNewValue(Max);
        }



        /// <summary>
        /// Spends one point if any is available. When the spend starts a refill cycle, it also
        /// restarts the refill clock.
        /// </summary>
        public void UseStamina(GalvoVio.Time.DateTimeManager DTM)
        {
            bool Temp;
            // Brings the count up to date before spending. Otherwise a refill that is already due
            // but not yet applied would be lost when LastUsed is reset below.
            HasStamina(DTM, true,out Temp);// this is incase the stamina has not been refeshed on the screen
            //e.g stamina at 10/10, LastUsed is say 30 mins ago, the HasStamina method will add stamina
            // but the player screen doesnt know its been added, so when this test happens, its wrong.


            if (CurrentStami.SmartGetValue(true, 0) > 0)
            {
                CurrentStami.SmartAddValue_MinimumThreshold(false, -1, 0, 0);

                // Dropping to Max - 1 means the player was full. No refill timer was running, so
                // it starts from now.
                if (CurrentStami.SmartGetValue(false, 0) == Max - 1)
                {
                    // we need to try to check the time now
                    bool Err;
                    // GetDateTimeNow's out flag is true on success here, matching its use in
                    // HasStamina. So the branch below is the failure path.
                    LastUsed = DTM.GetDateTimeNow(out Err,false);
                    if (Err== false)
                    {
                        // cant connect, use the most recent time entry we have to prevent cheating
                        LastUsed = DateTime.UtcNow;
                        // The local clock is behind a time already seen, so LastUsed is pinned to
                        // that time instead.
                        if (LastUsed.Ticks < FurthestFutureFound.Ticks)
                        {
                            // cheating
                            LastUsed = new DateTime(FurthestFutureFound.Ticks);
                        }
                    }
                    else
                    {
                        // connected
                        if (LastUsed.Ticks < FurthestFutureFound.Ticks)
                        {
                            // cheating
                            LastUsed = new DateTime(FurthestFutureFound.Ticks);
                        }
                    }
                }
                else
                {

                    // Temp is true only when HasStamina asked to reach the server, meaning a
                    // refill was due but not granted.
                    if (Temp)
                    {
                        int tempval = CurrentStami.GetUnvallidatedValue();


                       // Interval is 0h30m while HoursPerStamina is 0.
                       TimeSpan Time = new TimeSpan(HoursPerStamina, MinsPerStamina, 0);
                        // compare this last used to the current date time now.

                        if (LastUsed.Ticks + (Time.Ticks * (Max - (tempval + 1))) < DateTime.UtcNow.Ticks)
                        {
                            // HasStamina, reassigns LastUsed so if LastUsed is longer ago than
                            //  The amount of time required for another refresh for the stamina, we are going to cheat and
                            // make it seem that the last time was further back.

                            LastUsed = new DateTime(DateTime.UtcNow.Ticks - (Time.Ticks * (Max - (tempval + 1))));
                        }
                    }

                    
                }

            }
        }

        /// <summary>
        /// True once a full interval has passed since LastUsed. The DTM argument is ignored and
        /// Game1.timemanager is used instead.
        /// </summary>
        public bool ShouldRefresh(GalvoVio.Time.DateTimeManager DTM)
        {
            bool Err;
            // The error flag is discarded, so a failed time lookup still feeds whatever time was
            // returned into the comparison.
            DateTime Now = Game1.timemanager.GetDateTimeNow(out Err,false);
            TimeSpan Time = new TimeSpan(HoursPerStamina, MinsPerStamina, 0);
            
            if (Now.Ticks >= LastUsed.Ticks + Time.Ticks)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills to Max without touching LastUsed. If a timer was pending, the next refill check
        /// can run from that old LastUsed.
        /// </summary>
        public void ResetWithCurrency()
        {
            CurrentStami.ForceSetNewValue(Max);
        }

        /// <summary>
        /// Returns three spaces when the player is full or no refill is pending, so the on-screen
        /// text keeps a steady width.
        /// </summary>
        public string GetTimeToNextCheckRefreshed()
        {
            if (CurrentStami.GetUnvallidatedValue() < Max)
            {
                bool err;
                TimeSpan tempspan = GetTimeSpanUntilStaminaRefreshed(out err);

                if (err)
                {
                    // The remaining span is turned into a DateTime from its ticks so it can be
                    // formatted as hh:mm:ss. This only works for spans under a day.
                    return GalvoVio.TimeUtils.GetTimeAsString(new DateTime(tempspan.Ticks), "hh\\:mm\\:ss", true);
                }
            }

            return "   ";
        }

        /// <summary>
        /// StillRefreshing is true when the next refill time is still in the future; the returned
        /// span is the wait until then. When the time has passed, it returns false and zero, even
        /// though HasStamina has not yet applied the refill.
        /// </summary>
        public TimeSpan GetTimeSpanUntilStaminaRefreshed(out bool StillRefreshing)
        {
            // this is outof time based of when there should be more stamina, BUT stamina wont change
            // unless the HasStamina method is called. So this method wont display new stamina has been added
            // unless a fight is risked.

            StillRefreshing = true;
            bool err;
            DateTime Now = Game1.timemanager.GetDateTimeNow(out err,false);

            if (LastUsed.Ticks + (new TimeSpan(HoursPerStamina, MinsPerStamina, 0).Ticks ) >= Now.Ticks)
            {
                return new TimeSpan(LastUsed.Ticks + (new TimeSpan(HoursPerStamina, MinsPerStamina, 0).Ticks)- Now.Ticks);

            }
            StillRefreshing = false;
            return new TimeSpan(0);

        }

        /// <summary>
        /// With Scrub set, grants every refill that is due by the server time. Without it, only
        /// reports the current count. Returns whether at least one point is available.
        /// </summary>
        public bool HasStamina(GalvoVio.Time.DateTimeManager DTM, bool Scrub, out bool PleaseConnectToServer)
        {

            PleaseConnectToServer = false;
            if (Scrub)
            {
                if (CurrentStami.SmartGetValue(true, 0) < Max)// this does a determination if stamina needs to be added..
                {
                    bool Err;
                    DateTime Now =  DTM.GetDateTimeNow(out Err,false);
                    // Err is true when the time lookup succeeded. Only a successful lookup is
                    // trusted to grant refills.
                    if (Err)
                    {
                        TimeSpan Time = new TimeSpan(HoursPerStamina, MinsPerStamina, 0);
                        bool integritySetting = false;
                        // Grants one point per whole interval elapsed, stopping at Max or when the
                        // next interval has not yet passed. For example, LastUsed 95 minutes ago
                        // with a 30 minute interval gives 3 points, and LastUsed moves 90 minutes
                        // forward.
                        while (integritySetting == false)
                        {
                            if (Now.Ticks >= LastUsed.Ticks + Time.Ticks)
                            {
                                // we know now that no cheating is taking place
                                FurthestFutureFound = new DateTime(Now.Ticks);
                                // LastUsed advances by exact intervals rather than jumping to now,
                                // so the partial interval is kept toward the next refill.
                                LastUsed = new DateTime(LastUsed.Ticks + Time.Ticks);
                                CurrentStami.SmartAddValue_MinimumThreshold(false, 1, 0, 0);
                                if (CurrentStami.GetUnvallidatedValue() == Max)
                                {
                                    integritySetting = true;
                                }

                            }
                            else
                            {
                                integritySetting = true;
                                // stamina has not changed.
                            }
                        }

                    }
                    else
                    {
                        // Offline, no points are granted. The caller is only told that a refill is
                        // due by the local clock, so it can prompt for a connection.
                        TimeSpan Time = new TimeSpan(HoursPerStamina, MinsPerStamina, 0);
                        DateTime Temp = new DateTime(LastUsed.Ticks + Time.Ticks);
                        if (Temp.Ticks <= System.DateTime.UtcNow.Ticks)
                        {
                            PleaseConnectToServer = true;
                        }
                    }

                }
            }
            return CurrentStami.SmartGetValue(false, 0) > 0;
        }

        public int GetCurrentStamina(bool QuickGet)
        {
            return CurrentStami.SmartGetValue(QuickGet, 0);
        }



        /// <summary>
        /// Reads fields in the same order SaveStamina writes them. The two must be kept in step.
        /// </summary>
        public Stamina(Reader reader)
        {
            CurrentStami = new GalvoVio.Objects.NumberObfiscatorV1(reader);
            LastUsed = reader.ReadDateTime("s");
            FurthestFutureFound = reader.ReadDateTime("s");
        }
        public void SaveStamina(Writer writer)
        {
            CurrentStami.SaveObfiscator(writer);

            writer.WriteDateTime("s", LastUsed);
            writer.WriteDateTime("s", FurthestFutureFound);

        }

    }
}
