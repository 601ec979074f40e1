/*
 * Runs a timed monster hunt. StartTracking sets a deadline 48 hours ahead (24 on the premium PC
 * build), GetIsTrackerWaitingForJob moves the hunt to ready once a network-confirmed clock passes
 * it, and the player then gets up to two battle tries counted by UseUpTurn. One advert per hunt
 * takes 36 hours off the deadline. LastRegisteredTime keeps the last network-confirmed time, so an
 * offline clock set back cannot start a hunt earlier than that.
 */
using System;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GData;
using DecksAndDungeons.PlayerDir.Tracker;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.PlayerDir.Tracker
{
    class TrackerInfo
    {
        DateTime LastRegisteredTime;
        DateTime TimeTrackerWillSucceed;

        CharacterType monsterTrackerIsAfter;
        public bool HasWatchedAdvert;



        /// <summary>
        /// Battle tries used at the current hunt; StartTracking resets it to 0.
        /// </summary>
        NumberObfiscatorV1 TotalGoesAtThisTower;
        public bool IsTracking;
        public bool IsReadyForBattle;
        public DenSize trackingthisden;
        public bool HasBeenRevealed;


        public CharacterType GetTrackedMonster()
        {
            return monsterTrackerIsAfter;
        }

        public TrackerInfo()
        {
            TotalGoesAtThisTower = new NumberObfiscatorV1();
        }


        /// <summary>
        /// Counts one battle try and records it in the daily data. At 2 tries the hunt ends: the
        /// tracking, ready and advert flags are cleared so a new hunt can start.
        /// </summary>
        public void UseUpTurn(Player player)
        {
            TotalGoesAtThisTower.SmartAddValue_MinimumThreshold(false, 1, 0, 3);
            player.dailydata.StartedTrackingBattle();
            if (TotalGoesAtThisTower.GetUnvallidatedValue() >= 2)
            {
                HasWatchedAdvert = false;
                IsTracking = false;
                IsReadyForBattle = false;
            }
        }


        /// <summary>
        /// Two tries per hunt, so 0 used gives 2 and 1 used gives 1.
        /// </summary>
        public int GetTriesLeft()
        {
            return 2 - TotalGoesAtThisTower.GetUnvallidatedValue();
        }

        /// <summary>
        /// Returns true only when no hunt is running or waiting to be claimed. A running hunt turns
        /// ready only with a network time; if the local clock alone shows the deadline has passed,
        /// NeedInternet is set and the hunt keeps running. A network time also refreshes
        /// LastRegisteredTime.
        /// </summary>
        public bool GetIsTrackerWaitingForJob(Player player, out bool WaitingForPlayerToClaim, out bool NeedInternet)
        {
            NeedInternet = false;
            WaitingForPlayerToClaim = IsReadyForBattle;
            if (IsTracking)
            {
                bool GotURLDATetime;
                DateTime NewTime = Game1.timemanager.GetDateTimeNow(out GotURLDATetime, false);
                if (GotURLDATetime)
                {
                    LastRegisteredTime = new DateTime(NewTime.Ticks);
                    {
                        if (NewTime.Ticks >= TimeTrackerWillSucceed.Ticks)
                        {
                            IsTracking = false;
                            WaitingForPlayerToClaim = true;
                            IsReadyForBattle = true;
                        }
                    }
                }

                else
                {
                    if (NewTime.Ticks >= TimeTrackerWillSucceed.Ticks)
                    {
                        NeedInternet = true;
                    }
                }


                return false;
            }

            if (IsReadyForBattle)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Uses the clock whether or not it came from the network, so it can show Ready before
        /// GetIsTrackerWaitingForJob marks the hunt ready.
        /// </summary>
        public string GetTimeUntilHuntComplete(out bool IsReady)
        {
            IsReady = false;
            bool GotURLDATetime;
            DateTime t = Game1.timemanager.GetDateTimeNow(out GotURLDATetime, false);


            if (t.Ticks < TimeTrackerWillSucceed.Ticks)
            {
                return TimeUtils.GetDifferenceInTimeAsString(TimeTrackerWillSucceed, t);
            }
            else
            {
                IsReady = true;
                return "Ready";
            }
        }

        /// <summary>
        /// Cost starts from the monster's XP4KL plus 100. With XP4KL 50, Small gives 150 + 300 =
        /// 450, Medium gives (150 + 200) × 2 = 700, and any other size gives (150 + 200) × 3 =
        /// 1050.
        /// </summary>
        public int GetTrackingCost(CharacterType monster, DenSize densize)
        {
            int xp = EnmyDta.GetEnemy(monster).XP4KL;
            xp += 100;
            switch (densize)
            {
                case DenSize.Small:
                    return xp + 300;
                case DenSize.Medium:
                    return ((xp + (1 * 200))) * 2;
                default:
                    return ((xp + (1 * 200))) * 3;
            }
        }


        public void StartTracking(CharacterType monstertohunt, DenSize densize, Player player)
        {
            trackingthisden = densize;
            IsTracking = true;
            player.tracking.TotalMonsterTrackingStarted++;
            monsterTrackerIsAfter = monstertohunt;
            player.dailydata.SentTracker();
            {
                bool IsFromInternet;
                TimeTrackerWillSucceed = Game1.timemanager.GetDateTimeNow(out IsFromInternet, false);

                if (IsFromInternet)
                {
                    LastRegisteredTime = new DateTime(TimeTrackerWillSucceed.Ticks);
                }
                else
                {
                    // Without a network time, a clock earlier than LastRegisteredTime is not used;
                    // the start becomes the later of LastRegisteredTime and DateTime.UtcNow. With
                    // the clock at 09:00, LastRegisteredTime at 12:00 and UtcNow at 11:00, the
                    // start is 12:00.
                    if (LastRegisteredTime.Ticks > TimeTrackerWillSucceed.Ticks)
                    {


                        if (LastRegisteredTime.Ticks < DateTime.UtcNow.Ticks)
                        {
                            TimeTrackerWillSucceed = new DateTime(DateTime.UtcNow.Ticks);
                            LastRegisteredTime = DateTime.UtcNow;

                        }
                        else
                        {
                            TimeTrackerWillSucceed = new DateTime(LastRegisteredTime.Ticks);
                        }
                    }
                }


                if (DebugFlags.IsPremiumPCVersion)
                {
                    TimeTrackerWillSucceed = new DateTime(TimeTrackerWillSucceed.Ticks + new TimeSpan(24, 0, 0).Ticks);
                }
                else
                {
                    TimeTrackerWillSucceed = new DateTime(TimeTrackerWillSucceed.Ticks + new TimeSpan(48, 0, 0).Ticks);
                }
            }


            TotalGoesAtThisTower.ForceSetNewValue(0);
        }

        /// <summary>
        /// Premium PC builds never offer the advert. Otherwise it is allowed until watched, and
        /// UseUpTurn clears the flag when the tries run out.
        /// </summary>
        public bool CanWatchAdvert()
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                return false;
            }

            if (HasWatchedAdvert)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the first call has an effect: it moves the deadline 36 hours earlier, so 48 hours
        /// after the start becomes 12. The player is saved at once so the cut is kept.
        /// </summary>
        public void WatchAdvert(Player player)
        {
            if (!HasWatchedAdvert)
            {
                TimeSpan t = new TimeSpan(36, 0, 0);
                HasWatchedAdvert = true;
                t = new TimeSpan(this.TimeTrackerWillSucceed.Ticks - t.Ticks);
                this.TimeTrackerWillSucceed = new DateTime(t.Ticks);
                player.SaveThisPlayer(false, false);
            }
        }


        /// <summary>
        /// Field order must match the Reader constructor; the try counter writes and reads its own
        /// data in the middle.
        /// </summary>
        public void SaveTrackerInfo(Writer writer)
        {
            writer.WriteDateTime("d", LastRegisteredTime);
            writer.WriteDateTime("d", TimeTrackerWillSucceed);

            writer.WriteInt("d", (int)monsterTrackerIsAfter);
            writer.WriteBool("d", HasWatchedAdvert);

            TotalGoesAtThisTower.SaveObfiscator(writer);

            writer.WriteBool("d", IsTracking);
            writer.WriteBool("d", IsReadyForBattle);
            writer.WriteInt("d", (int)trackingthisden);
            writer.WriteBool("d", HasBeenRevealed);
        }


        public TrackerInfo(Reader reader)
        {
            LastRegisteredTime = reader.ReadDateTime("d");
            TimeTrackerWillSucceed = reader.ReadDateTime("d");

            int temp = 0;
            reader.ReadInt("d", ref temp);
            monsterTrackerIsAfter = (CharacterType)temp;
            reader.ReadBool("d", ref HasWatchedAdvert);

            TotalGoesAtThisTower = new NumberObfiscatorV1();
            TotalGoesAtThisTower.LoadObfiscatorValuesFromFile(reader);
            reader.ReadBool("d", ref IsTracking);

            reader.ReadBool("d", ref IsReadyForBattle);

            reader.ReadInt("d", ref temp);
            trackingthisden = (DenSize)temp;

            reader.ReadBool("d", ref HasBeenRevealed);

        }
    }
}
