/*
 * Tracks two time-limited offers and a purchase-count array for the player, and saves and loads
 * them. CheckStartOffer decides when each offer begins. StartOffer opens a six-hour window by
 * setting EndTime, a single field that both offers share. GetTimeLeft both reports the remaining
 * time and ends an offer when its window has passed, setting the matching complete flag. Offer two
 * can only start once offer one is complete, and this happens only after one of these time checks.
 * Saving and loading use one fixed field order, with the offer-two fields gated by save version.
 */
using GalvoVio;
using GalvoVio.Localization;
using DecksAndDungeons.Characters;
using System;

namespace DecksAndDungeons.PlayerDir.Ofr {
    
    class Offers
    {
        bool DoneAnnalyticsSegmentation;
        public TimeLimitOfferType MyFirstOffer;
        public bool FirstOfferIsComplete;
        public bool OfferOneActive;
        public bool OfferOneStarted;
        DateTime MyFirstOfferStartTime;
        DateTime EndTime;
        public TimeLimitOfferMyTimeLimitTimeSegment MyTimeSegmentOfferOne;
        TimeLimitOfferMyTimeLimitTimeSegment MyTimeSegmentOfferTwo;
        /// <summary>
        /// Twelve slots, saved with a length prefix; CheckStartOffer reads index 9.
        /// </summary>
        public int[] PCount;//Purchase count

        #region OfferTwo

        public bool OfferTwoStarted;
        public bool OfferTwoActive;
        DateTime MySecondOfferStartTime;
        public bool OfferTwoComplete;

        #endregion

        public Offers()
        {
            MySecondOfferStartTime = new DateTime();
            PCount = new int[12];

            MyFirstOfferStartTime = new DateTime();
            EndTime = new DateTime();

            MyFirstOffer = TimeLimitOfferType.Cheap;

            MyTimeSegmentOfferOne = TimeLimitOfferMyTimeLimitTimeSegment.Default;
            // Next(0, 2) returns 0 or 1, so only the first two segment values can be picked.
            MyTimeSegmentOfferTwo = (TimeLimitOfferMyTimeLimitTimeSegment)Game1.Rnd.Next(0, 2);//2 = Max limit of options 
        }

        /// <summary>
        /// Returns at once on premium PC and Apple demo builds. Otherwise the nested flags stop an
        /// offer from being started again once it has been started or completed.
        /// </summary>
        public void CheckStartOffer(Player player)
        {
            if (DebugFlags.IsPremiumPCVersion || DebugFlags.IsAppleDemoVersion)
            {
                return;
            }

            if (!OfferOneActive)
            {
                if (!OfferOneStarted)
                {
                    if (!FirstOfferIsComplete)
                    {
                        // Offer one needs tutorials 17 and 6 done and at least five battles won.
                        if (PStats.TutorialsComplete[17] && PStats.TutorialsComplete[6])
                        {
                            if (player.stats.BattlesWon > 4)
                            {
                                StartOffer(player, false);
                            }
                        }
                    }
                }
            }

            // FirstOfferIsComplete is set only by GetTimeLeft when offer one's window expires.
            if (FirstOfferIsComplete)
            {
                if (!OfferTwoStarted)
                {
                    if (!OfferTwoComplete)
                    {
                        if (player.offers.PCount[9] == 0)//Skip this trigger if they have bought any gems 
                        {
                            if (player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOnAsInt() >= 5)
                            {
                                StartOffer(player, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true whatever the player state.
        /// </summary>
        public bool HasWeeklyMonsterIAP(Player player)
        {
            return true;
        }

        /// <summary>
        /// Both branches write the same EndTime, so whichever offer starts last sets the shared
        /// deadline. The active check means a second call during a running offer changes nothing.
        /// </summary>
        public void StartOffer(Player player, bool IsOfferTwo)
        {
            if (IsOfferTwo)
            {
                if (!OfferTwoActive)
                {
                    OfferTwoActive = true;

                    MySecondOfferStartTime = DateTime.UtcNow;
                    EndTime = DateTime.UtcNow;

                    OfferTwoStarted = true;

                    // An offer started at 10:00 UTC ends at 16:00 UTC.
                    EndTime = EndTime.AddHours(6);//Custom time 6 hours or 360 minutes


                    AnnalyticsEvents.SetOfferTwo(player);

                    // Offer two saves the player on every start, while offer one saves only when
                    // it sends the segmentation event.
                    player.SaveThisPlayer(false, false);
                }
            }
            else
            {
                if (!OfferOneActive)
                {
                    OfferOneActive = true;

                    MyFirstOfferStartTime = DateTime.UtcNow;
                    EndTime = DateTime.UtcNow;

                    OfferOneStarted = true;
                    EndTime = EndTime.AddHours(6);//Custom time

                    // The flag is saved, so the segmentation event goes out at most once for each
                    // saved profile.
                    if (!DoneAnnalyticsSegmentation)
                    {
                        DoneAnnalyticsSegmentation = true;
                        
                        AnnalyticsEvents.IAPGroupSet(player);

                        player.SaveThisPlayer(false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Offer one is checked first, and offer two only when offer one is not active. On expiry
        /// the active flag is cleared and the complete flag is set, so calling this is what ends an
        /// offer. With SkipText every path returns an empty string. Otherwise it returns text 674
        /// when no offer is running or one has just expired, and the remaining time as hh:mm:ss
        /// when one is running.
        /// </summary>
        public string GetTimeLeft(bool SkipText = false)
        {
            if (OfferOneActive)
            {
                if (EndTime < DateTime.UtcNow)
                {
                    OfferOneActive = false;

                    FirstOfferIsComplete = true;//Sets true when no time left

                    if (SkipText)
                    {
                        return "";
                    }
                    return Localization.GetText(674);
                }
                if (OfferOneActive)
                {
                    if (SkipText)
                    {
                        return "";
                    }
                    return TimeUtils.GetDifferenceInTimeAsString(EndTime, DateTime.UtcNow, "hh\\:mm\\:ss", true);
                }
            }
            else if (OfferTwoActive)
            {
                if (EndTime < DateTime.UtcNow)
                {
                    OfferTwoActive = false;

                    OfferTwoComplete = true;//Sets true when no time left

                    if (SkipText)
                    {
                        return "";
                    }
                    return Localization.GetText(674);
                }
                if (OfferTwoActive)
                {
                    if (SkipText)
                    {
                        return "";
                    }
                    return TimeUtils.GetDifferenceInTimeAsString(EndTime, DateTime.UtcNow, "hh\\:mm\\:ss", true);
                }
            }

            if (SkipText)
            {
                return "";
            }
            return Localization.GetText(674);

        }


        /// <summary>
        /// Reads in exactly the order SaveOffers writes; RemoveThisData is reused as scratch for
        /// each enum and the array length.
        /// </summary>
        public Offers(Reader reader, int VersionNumberForLoad)
        {
            int RemoveThisData = 0;
            reader.ReadInt("o", ref RemoveThisData); MyFirstOffer = (TimeLimitOfferType)RemoveThisData;
            reader.ReadBool("o", ref FirstOfferIsComplete);
            reader.ReadBool("o", ref OfferOneActive);

            MyFirstOfferStartTime = reader.ReadDateTime("o");
            EndTime = reader.ReadDateTime("o");

            reader.ReadInt("o", ref RemoveThisData);
            MyTimeSegmentOfferOne = (TimeLimitOfferMyTimeLimitTimeSegment)RemoveThisData;
            reader.ReadInt("o", ref RemoveThisData);
            MyTimeSegmentOfferTwo = (TimeLimitOfferMyTimeLimitTimeSegment)RemoveThisData;
            
            reader.ReadBool("o", ref OfferOneStarted);
            reader.ReadBool("o", ref DoneAnnalyticsSegmentation);

            // The array is always allocated with 12 slots. Entries past the saved count stay zero.
            reader.ReadInt("o", ref RemoveThisData);
            PCount = new int[12];
            for (int i = 0; i < RemoveThisData; i++)
            {
                reader.ReadInt("o", ref PCount[i]);
            }

            // Expires offer one if its window passed while the game was closed, before the
            // offer-two fields are read.
            if (OfferOneActive)
            {
                GetTimeLeft(true);
            }

            MySecondOfferStartTime = new DateTime();
            // Saves at version 37 or lower leave the offer-two flags false and the start time at
            // its default.
            if (VersionNumberForLoad > 37)
            {
                reader.ReadBool("o", ref OfferTwoStarted);
                reader.ReadBool("o", ref OfferTwoActive);
                reader.ReadBool("o", ref OfferTwoComplete);
                MySecondOfferStartTime = reader.ReadDateTime("o");
            }
        }

        /// <summary>
        /// Always writes the offer-two fields, so the data must be loaded with a version above 37.
        /// </summary>
        public void SaveOffers(Writer writer, Player player)
        {
            writer.WriteInt("o", (int)MyFirstOffer);
            writer.WriteBool("o", FirstOfferIsComplete);
            writer.WriteBool("o", OfferOneActive);

            writer.WriteDateTime("o", MyFirstOfferStartTime);
            writer.WriteDateTime("o", EndTime);

            writer.WriteInt("o", (int)MyTimeSegmentOfferOne);
            writer.WriteInt("o", (int)MyTimeSegmentOfferTwo);

            writer.WriteBool("o", OfferOneStarted);
            writer.WriteBool("o", DoneAnnalyticsSegmentation);

            // The length prefix tells the load constructor how many ints follow.
            writer.WriteInt("o", PCount.Length);
            for (int i = 0; i < PCount.Length; i++)
            {
                writer.WriteInt("o", PCount[i]);
            }

            writer.WriteBool("o", OfferTwoStarted);
            writer.WriteBool("o", OfferTwoActive);
            writer.WriteBool("o", OfferTwoComplete);
            writer.WriteDateTime("o", MySecondOfferStartTime);
        }

    }

}
