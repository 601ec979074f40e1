/*
 * Turns moments in play (tutorial steps, advert placements, in-app offers, challenges, PVP
 * matchmaking, reputation gains and save-load recovery) into named analytics events. Each event is
 * one call to AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent with an event name and values
 * read from the Player at the moment of the call. Every method is static and keeps no state of its
 * own. The per-placement advert methods first call a shared generic funnel method
 * (AdvertFunnel_Show, _Click, _Fail, _Success or _TimeOut) and then log their own placement event,
 * so one user action produces two events. Advert events that take a Player are skipped when
 * player.stats.ADisab() returns true, and the offer events choose their names from the offer
 * state, using GetIAPString to encode which variant of the first offer the player has.
 */
using Android.App;
using Android.Content;
using Android.OS;
using DecksAndDungeons.ADplayer;
using DecksAndDungeons.PlayerDir.Ofr;
using System;
using Exception = System.Exception;

namespace DecksAndDungeons
{
    /// <summary>
    /// Callers invoke the method that matches the moment in play and pass the current Player; the
    /// method gathers the extra values to send. Members such as tracking, playerbehaviour, stats,
    /// offers and livestats are read without null checks, so each member a method reads must be set
    /// before it is called.
    /// </summary>
    class AnnalyticsEvents
    {

        /// <summary>
        /// Logs the start of an advert with both advert counters, the start-up and unique-day
        /// counts, time played and game totals, unless player.stats.ADisab() returns true. It
        /// passes false to GetTotalApplicationStartUps, while the session, challenge and offer
        /// events pass true; what that flag changes is decided inside that method.
        /// </summary>
        public static void StartedWatchAdvert(Player player)
        {
            if (!player.stats.ADisab())
            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                    ("StartedAdvert",
                    player.tracking.GetTotalAdvertsFinished(),
                    player.tracking.GetTotalAdvertsStarted(),
                    player.playerbehaviour.GetTotalApplicationStartUps(false),
                    player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                    player.playerbehaviour.GetTimePlayedAsString(),
                    player.tracking.GetTotalGamesStarted(player),
                    player.tracking.GetTotalGamesCompleted(player));
            }
        }

        /// <summary>
        /// Logs a single-player dungeon win under one fixed name with the advert counters,
        /// start-ups, unique launch days and time played. Unlike the advert events it has no ADisab
        /// check, and unlike most other events it sends no game totals.
        /// </summary>
        public static void WonSPDungeon(Player player, Int32 Tower, Int32 Rep)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("WonSPDungeon",
                player.tracking.GetTotalAdvertsFinished(),
                player.tracking.GetTotalAdvertsStarted(),
                player.playerbehaviour.GetTotalApplicationStartUps(false),
                player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                player.playerbehaviour.GetTimePlayedAsString());
        }

        public static void LostSPDungeon(Player player)
        {
        }

        /// <summary>
        /// Matches StartedWatchAdvert in parameters and guard, so the two names carry the same
        /// fields. Both read the advert counters at call time, so whether the finished count
        /// already includes this advert depends on when the caller updates player.tracking relative
        /// to this call.
        /// </summary>
        public static void FinishedWatchAdvert(Player player)
        {
            if (!player.stats.ADisab())
            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("FinishedWatchAdvert",
                player.tracking.GetTotalAdvertsFinished(),
                player.tracking.GetTotalAdvertsStarted(),
                player.playerbehaviour.GetTotalApplicationStartUps(false),
                player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player),
                player.tracking.GetTotalGamesCompleted(player));
            }
        }

        /// <summary>
        /// The tutorial events from here down to CompletedTutorialTEachPills_ all send the same
        /// three values (time played, games started and games completed) and differ only in the
        /// event name. The numbered prefix in each name (Tutb_00, Tutb_01 and so on) gives the step
        /// its place in the sequence.
        /// </summary>
        public static void StartedGameFromSplash(Player player)
        {
            // Logged as Tutb_00_StartedCutScene. It shares step 00 with Tutorial_SartedGame, and
            // only the suffix tells the two apart.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tutb_00_StartedCutScene",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player));
        }

        public static void Tutorial_SartedGame(Player player)
        {
            // Logged as Tutb_00_StartGame, the second event that uses step number 00.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tutb_00_StartGame",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player));
        }

        public static void CompletedTutorial01_(Player player)
        {
            // Logged as Tutb_01_BeatLvl1, the first numbered step after the two 00 events.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tutb_01_BeatLvl1",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player));
        }

        /// <summary>
        /// The logged name is Tutb_02_StartedL2, which does not match the method name; reports show
        /// only the logged name, so search by that string when tracing this step.
        /// </summary>
        public static void CompletedTutorial02_(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tutb_02_StartedL2", player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player));
        }

        /// <summary>
        /// Logged as Tutb_03_LearnedWeapons. It shares step 03 with CompletedTutorial03_, whose
        /// name carries a B, so the two stay distinct.
        /// </summary>
        public static void Tutorial_LearnedAllWeapons(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tutb_03_LearnedWeapons", player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player),
                player.tracking.GetTotalGamesCompleted(player));
        }

        /// <summary>
        /// Logged as Tutb_03B_CapturedMonster, the B variant of step 03.
        /// </summary>
        public static void CompletedTutorial03_(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tutb_03B_CapturedMonster", player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player),
                player.tracking.GetTotalGamesCompleted(player));
        }

        /// <summary>
        /// Logged as Tutb_04_Saved. CompletedTutorial04B_ adds a B variant of the same step.
        /// </summary>
        public static void CompletedTutorial04_Save_(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tutb_04_Saved",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player));
        }


        /// <summary>
        /// Logged as Tutb_04B_StartedL3, the B variant of step 04.
        /// </summary>
        public static void CompletedTutorial04B_(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tutb_04B_StartedL3",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player));
        }

        /// <summary>
        /// From here the prefix changes from Tutb_ to Tut, as in Tut05b and Tut06b, so a report
        /// filtered on Tutb_ alone leaves these steps out.
        /// </summary>
        public static void CompletedTutorial05_(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tut05b_OpenedCards",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player));
        }

        /// <summary>
        /// Logged as Tut06b_UsedPet with the same three values as the other tutorial steps.
        /// </summary>
        internal static void CompletedTutorialo6_UsingPet(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tut06b_UsedPet",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player));
        }

        /// <summary>
        /// Tut99_UsedPills sits outside the consecutive numbering. Its 99 places it after Tut05b
        /// and Tut06b when names are sorted as text.
        /// </summary>
        internal static void CompletedTutorialTEachPills_(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tut99_UsedPills",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player));
        }

        /// <summary>
        /// Logs the start of a session with start-ups (flag true), unique launch days, time played
        /// and game totals; it carries no advert counters.
        /// </summary>
        public static void StartedSession(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("StartedSession",
                player.playerbehaviour.GetTotalApplicationStartUps(true),
                player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
);
        }

        /// <summary>
        /// The event name is AcceptedChallenge with the text of
        /// player.livestats.NextChallenge.challengetype appended. For example, a type that prints
        /// as Boss gives AcceptedChallengeBoss. NextChallenge must be set before the call, since it
        /// is dereferenced without a check. The values sent are the challenge value from
        /// GetChallenge, the rejected and started challenge totals, then the session counters and
        /// game totals.
        /// </summary>
        internal static void AcceptedChallenge(Player player)
        {

            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("AcceptedChallenge" + player.livestats.NextChallenge.challengetype.ToString(),
                player.tracking.GetChallenge(player),
                player.tracking.GetTotalChallengesRejected(player),
                player.tracking.GetTotalChallengesStarted(player),
                player.playerbehaviour.GetTotalApplicationStartUps(true), player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(), player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)

                );
        }

        /// <summary>
        /// Sends the same values as AcceptedChallenge but under one fixed name with no type
        /// appended, so rejections are not split by challenge type. It also does not read
        /// player.livestats.
        /// </summary>
        internal static void RejectedChallange(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("RejectedChallange",
                player.tracking.GetChallenge(player),
                player.tracking.GetTotalChallengesRejected(player),
                player.tracking.GetTotalChallengesStarted(player),
                player.playerbehaviour.GetTotalApplicationStartUps(true), player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(), player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                );
        }


        /// <summary>
        /// Logged under the name Tut_CasherOutlier with the same session counters and game totals
        /// as StartedSession.
        /// </summary>
        public static void CasherWeirdness(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("Tut_CasherOutlier",
                player.playerbehaviour.GetTotalApplicationStartUps(true),
                player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                );
        }



        /// <summary>
        /// Builds the name that identifies the player's first-offer variant. It joins a fixed base,
        /// a price part, a time-segment part and an optional veteran marker. For example, a Cheap
        /// offer with a Short segment and FirstVersionPlayed 20 gives IAPtst2_Cheap_Shortveteran,
        /// and an Expensive offer with a Long segment and FirstVersionPlayed 25 gives
        /// IAPtst2_EXPENSIVE_VLong. The offer and click events append _BEGIN, _VIEW, _CLICK or _GET
        /// to this string.
        /// </summary>
        private static string GetIAPString(Player player)
        {
            string offerstring = "IAPtst2";

            // Any first-offer value other than Cheap falls into the else branch and is labelled
            // _EXPENSIVE.
            if (player.offers.MyFirstOffer == TimeLimitOfferType.Cheap)
            {
                offerstring += "_Cheap";
            }
            else
            {
                offerstring += "_EXPENSIVE";
            }

            // Long maps to _VLong, and any segment other than Short, Long or Default reaches the
            // final else and gets _Long. So the text _Long never comes from the Long segment
            // itself.
            if (player.offers.MyTimeSegmentOfferOne == TimeLimitOfferMyTimeLimitTimeSegment.Short)
            {
                offerstring += "_Short";
            }
            else if (player.offers.MyTimeSegmentOfferOne == TimeLimitOfferMyTimeLimitTimeSegment.Long)
            {
                offerstring += "_VLong";
            }
            else
            if (player.offers.MyTimeSegmentOfferOne == TimeLimitOfferMyTimeLimitTimeSegment.Default)
            {
                offerstring += "_Default";
            }
            else
            {
                offerstring += "_Long";
            }

            // Players whose first version was below 21 get veteran appended with no separator, for
            // example IAPtst2_EXPENSIVE_Defaultveteran.
            if (player.stats.FirstVersionPlayed < 21)
            {
                offerstring += "veteran";
            }

            return offerstring;
        }

        /// <summary>
        /// Logs the variant string plus _BEGIN, for example IAPtst2_Cheap_Short_BEGIN, with the
        /// session counters and game totals. The name depends on player.offers and player.stats at
        /// the time of the call, so those must already hold the assigned variant.
        /// </summary>
        public static void IAPGroupSet(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                (GetIAPString(player) + "_BEGIN",
                player.playerbehaviour.GetTotalApplicationStartUps(true),
                player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
);
        }
        /// <summary>
        /// Logs the fixed name TimeOffer2_BEGIN. The second offer is not split by variant, so
        /// GetIAPString is not used here.
        /// </summary>
        public static void SetOfferTwo(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("TimeOffer2_BEGIN",
                player.playerbehaviour.GetTotalApplicationStartUps(true),
                player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
);
        }

        /// <summary>
        /// Picks which offer a view belongs to. While the first offer is incomplete, the view is
        /// logged under the first offer's variant string plus _VIEW.
        /// </summary>
        public static void IAPOfferView(Player player)
        {
            if (!player.offers.FirstOfferIsComplete)
            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                (GetIAPString(player) + "_VIEW",
                player.playerbehaviour.GetTotalApplicationStartUps(true),
                player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                );
            }
            else
            {
                // After the first offer is complete, a view is logged as TimeOffer2_VIEW only
                // while OfferTwoActive is false. When the first offer is complete and offer two is
                // active, nothing is sent.
                if (!player.offers.OfferTwoActive)
                {
                    AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                (
                "TimeOffer2_VIEW",
                player.playerbehaviour.GetTotalApplicationStartUps(true),
                player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                );
                }
            }
        }



        /// <summary>
        /// Uses the same branching as IAPOfferView, with _CLICK in place of _VIEW. The first
        /// offer's variant is used while it is incomplete, and TimeOffer2_CLICK is used only while
        /// OfferTwoActive is false.
        /// </summary>
        public static void IAPOfferClickBuy(Player player)
        {

            if (!player.offers.FirstOfferIsComplete)
            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                 (GetIAPString(player) + "_CLICK",
                 player.playerbehaviour.GetTotalApplicationStartUps(true),
                 player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                 player.playerbehaviour.GetTimePlayedAsString(),
                 player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                 );
            }
            else
            {

                if (!player.offers.OfferTwoActive)
                {
                    AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                    ("TimeOffer2_CLICK",
              player.playerbehaviour.GetTotalApplicationStartUps(true),
              player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
              player.playerbehaviour.GetTimePlayedAsString(),
              player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
              );
                }
            }

        }

        /// <summary>
        /// Uses the same first-offer branch as the view and click events, with _GET. The second
        /// branch tests OfferTwoComplete rather than OfferTwoActive, so TimeOffer2_GET is sent
        /// whenever the first offer is complete and the second is not. Nothing is sent once both
        /// are complete.
        /// </summary>
        public static void IAPOfferGet(Player player)
        {

            if (!player.offers.FirstOfferIsComplete)
            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                  (GetIAPString(player) + "_GET",
                  player.playerbehaviour.GetTotalApplicationStartUps(true),
                  player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                  player.playerbehaviour.GetTimePlayedAsString(),
                  player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                  );
            }

            else if (!player.offers.OfferTwoComplete)
            {
                // This is reached only when FirstOfferIsComplete is true and OfferTwoComplete is
                // false.
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                (
                "TimeOffer2_GET",
                player.playerbehaviour.GetTotalApplicationStartUps(true),
                player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                player.playerbehaviour.GetTimePlayedAsString(),
                player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                );
            }

        }

        /// <summary>
        /// FirstLoadCrash, SecondLoadnoFile and SecondLoadLoadCrash take no Player and read no
        /// player state. Each sends the same fixed name-value pair as its only parameter.
        /// </summary>
        public static void FirstLoadCrash()
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("FirstLoadCrash", new String[] { "NothingToSay", "NAH" }
                  );
        }

        /// <summary>
        /// Unlike the other load events it needs a Player, and it sends only start-ups (flag true)
        /// and time played.
        /// </summary>
        public static void SecondLoadRecovered(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("SecondLoadRecovered",
                    player.playerbehaviour.GetTotalApplicationStartUps(true),
                    player.playerbehaviour.GetTimePlayedAsString()
                  );
        }

        public static void SecondLoadnoFile()
        {
            // Logged as SecondLoad_NO_File with the same fixed pair as FirstLoadCrash.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("SecondLoad_NO_File", new String[] { "NothingToSay", "NAH" }
                  );
        }
        public static void SecondLoadLoadCrash()
        {
            // Logged as SecondLoadLoadCrash with the same fixed pair as FirstLoadCrash.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("SecondLoadLoadCrash", new String[] { "NothingToSay", "NAH" }
                  );
        }


        /// <summary>
        /// Records device memory and advert state when OnDestroy is reached while an advert is
        /// playing or has been playing. No event is sent otherwise. timeFromStart is passed in by
        /// the caller and is sent as text.
        /// </summary>
        public static void CalledOnDestroyCouldBeNormalClose(float timeFromStart)
        {
            // Both flags are static on TDAdvertPlayer, so this check reads global advert state
            // rather than anything tied to a Player.
            if (TDAdvertPlayer.IsPlayingAdvert || TDAdvertPlayer.WasPlayingAdvert)
            {

                // Game1.refMainActivity must be set, because its GetSystemService supplies the
                // ActivityManager that is read here.
                ActivityManager actManager = (ActivityManager)Game1.refMainActivity.GetSystemService(Context.ActivityService);
                // GetMemoryInfo fills this MemoryInfo object in place. AvailMem, Threshold and
                // TotalMem are byte counts held as longs, so the logged strings are plain integer
                // byte values.
                ActivityManager.MemoryInfo memInfo = new ActivityManager.MemoryInfo();
                actManager.GetMemoryInfo(memInfo);

                // Each detail is sent as a two-element string array of name and value, in a fixed
                // order. timeFromStart.ToString() follows the current culture, so on some devices
                // its decimal separator may be a comma.
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                    ("CalledOnDestroyAfterOrDuringAnAd", new string[] { "AvailableMemory", memInfo.AvailMem.ToString() }
                    , new string[] { "Threshold", memInfo.Threshold.ToString() }
                    , new string[] { "TotalMemory", memInfo.TotalMem.ToString() }
                    , new string[] { "DeviceInfo", GalvoVio.DeviceInfo.GetDeviceInfo() }
                    , new string[] { "isPlayingAD", TDAdvertPlayer.IsPlayingAdvert.ToString() }
                    , new string[] { "wasPlayingAD", TDAdvertPlayer.WasPlayingAdvert.ToString() }
                    , new string[] { "timeFromStart", timeFromStart.ToString() }
                    );
            }
        }


        /// <summary>
        /// Auction-refresh advert shown. Two events are sent: first the generic AdX01_Show, then
        /// AdA01_Show_AuctionRefresh with time played and game totals.
        /// </summary>
        public static void AdvertFunnel_AuctionRefresh(Player player)
        {
            if (!player.stats.ADisab())
            {
                // AdvertFunnel_Show checks ADisab again. That check has already passed here, so
                // the generic event and the placement event are always sent together.
                AdvertFunnel_Show(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("AdA01_Show_AuctionRefresh", player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                  );
            }
        }

        /// <summary>
        /// Click stage of the auction-refresh funnel: AdX02_Click, then AdA02_Click_AuctionRefresh.
        /// </summary>
        public static void AdvertFunnel_AuctionRefreshPlay(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Click(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdA02_Click_AuctionRefresh",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// Fail, Reward and TimeOut in this funnel all use step 03 (AdA03_Fail, AdA03_Reward,
        /// AdA03_TimeOut) as the three possible outcomes of a click.
        /// </summary>
        public static void AdvertFunnel_AuctionRefreshFail(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Fail(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdA03_Fail_AuctionRefresh", player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// Success is logged with Reward in the name, both for the generic AdX03_Reward and for
        /// AdA03_Reward_AuctionRefresh.
        /// </summary>
        public static void AdvertFunnel_AuctionRefresh_Success(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Success(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdA03_Reward_AuctionRefresh",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// The timeout outcome is sent as AdX03_TimeOut and then AdA03_TimeOut_AuctionRefresh.
        /// </summary>
        public static void AdvertFunnel_AuctionRefreshFailTimeOut(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_TimeOut(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdA03_TimeOut_AuctionRefresh", player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// PVP-ticket advert funnel. Unlike the other funnels, its outcomes get separate step
        /// numbers: 03 Fail, 04 Reward and 05 TimeOut.
        /// </summary>
        public static void AdvertFunnel_GetPVPTicketsShow(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Show(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("AdE01_Show_GetPVPTickets",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                );
            }
        }

        public static void AdvertFunnel_GetPVPTicketsClick(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Click(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdE02_Click_GetPVPTickets",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_GetPVPTicketsFail(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Fail(player);
                // The logged name reads AdE03_Fail_AGetPVPTickets, with an extra A that the other
                // PVP-ticket names lack; reports match on this exact string.
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdE03_Fail_AGetPVPTickets",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_GetPVPTicketsSuccess(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Success(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                ("AdE04_Reward_GetPVPTickets",
                player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                );
            }
        }

        public static void AdvertFunnel_GetPVPTicketsTimeOut(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_TimeOut(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdE05_TimeOut_GetPVPTickets",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// Free-card advert funnel under the AdB prefix with a b step suffix. Each of its five
        /// methods also requires that no tutorial is active.
        /// </summary>
        public static void AdvertFunnel_FreeCardShow(Player player)
        {
            if (!player.stats.ADisab())
            {
                // While any tutorial is active, neither the generic AdX event nor the placement
                // event is sent, because the generic call sits inside this check.
                if (TutorialManager.ActiveTutorial == TutorialType.None)
                {
                    AdvertFunnel_Show(player);
                    AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("AdB01b_Show_FreeCards",
                   player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
                }
            }
        }

        public static void AdvertFunnel_FreeCardDrawClick(Player player)

        {
            if (!player.stats.ADisab())
            {
                if (TutorialManager.ActiveTutorial == TutorialType.None)
                {
                    AdvertFunnel_Click(player);
                    AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("AdB02b_Click_FreeCards",
                   player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
                }
            }
        }

        public static void AdvertFunnel_FreeCardError(Player player)
        {
            if (!player.stats.ADisab())
            {
                if (TutorialManager.ActiveTutorial == TutorialType.None)
                {
                    AdvertFunnel_Fail(player);
                    AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("AdB03b_Fail_FreeCards",
                   player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
                }
            }
        }

        public static void AdvertFunnel_FreeCardsSuccess(Player player)
        {
            if (!player.stats.ADisab())
            {
                if (TutorialManager.ActiveTutorial == TutorialType.None)
                {
                    AdvertFunnel_Success(player);
                    AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("AdB03b_Reward_FreeCards",
                   player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
                }
            }
        }

        public static void AdvertFunnel_FreeCardTimeOut(Player player)
        {
            if (!player.stats.ADisab())
            {
                if (TutorialManager.ActiveTutorial == TutorialType.None)
                {
                    AdvertFunnel_TimeOut(player);
                    AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("AdB03b_TimeOut_FreeCards",
                   player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
                }
            }
        }

        /// <summary>
        /// Free-quantonium advert funnel under the AdC prefix, with outcomes at step 03 like the
        /// auction-refresh funnel.
        /// </summary>
        public static void AdvertFunnel_FreeQuantoniumShow(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Show(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdC01_Show_FreeQuantonium",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_FreeQuantoniumClick(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Click(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdC02_Click_FreeQuantonium",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_FreeQuantoniumError(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Fail(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdC03_Fail_FreeQuantonium",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_FreeQuantoniumSuccess(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Success(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdC03_Reward_FreeQuantonium",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_FreeQuantoniumTimeOut(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_TimeOut(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdC03_TimeOut_FreeQuantonium",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// Shuffle-deck advert funnel under the AdD prefix, structured the same as the quantonium
        /// funnel.
        /// </summary>
        public static void AdvertFunnel_ShuffleDeckShow(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Show(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdD01_Show_ShuffleDeck",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_ShuffleDeckClick(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Click(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdD02_Click_ShuffleDeck",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_ShuffleDeckFail(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Fail(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdD03_Fail_ShuffleDeck",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_ShuffleDeckSuccess(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_Success(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdD03_Reward_ShuffleDeck",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_ShuffleDeckTimeOut(Player player)
        {
            if (!player.stats.ADisab())
            {
                AdvertFunnel_TimeOut(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdD03_TimeOut_ShuffleDeck",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// The revive funnel uses the AdE prefix, the same as the PVP-ticket funnel, so only the
        /// _Revive or _GetPVPTickets suffix tells them apart. The extra inner braces have no effect
        /// on control flow.
        /// </summary>
        public static void AdvertFunnel_ReviveShow(Player player)
        {
            if (!player.stats.ADisab())

            {
                {
                    AdvertFunnel_Show(player);
                    AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("AdE01_Show_Revive",
                   player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
                }
            }
        }

        public static void AdvertFunnel_ReviveClick(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Click(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdE02_Click_Revive",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_ReviveFail(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Fail(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdE03_Fail_Revive",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// Revive outcomes share step 03 (Fail, Reward, TimeOut), unlike the PVP-ticket outcomes
        /// under the same AdE prefix.
        /// </summary>
        public static void AdvertFunnel_ReviveSuccess(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Success(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdE03_Reward_Revive",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_ReviveTimeOut(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_TimeOut(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdE03_TimeOut_Revive",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// Tracker-shorten advert funnel under the AdF prefix, with the same five stages and step
        /// numbers as the revive funnel.
        /// </summary>
        public static void AdvertFunnel_TrackerShortenShow(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Show(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdF01_Show_TrackerShorten",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_TrackerShortenClick(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Click(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdF02_Click_TrackerShorten",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_TrackerShortenFail(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Fail(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdF03_Fail_TrackerShorten",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_TrackerShortenSuccess(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Success(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdF03_Reward_TrackerShorten",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_TrackerShortenTimeOut(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_TimeOut(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdF03_TimeOut_TrackerShorten",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// Double-reward advert funnel under the AdG prefix. Each of its names carries an a after
        /// the step number, for example AdG01a and AdG03a.
        /// </summary>
        public static void AdvertFunnel_DoubleReward_Show(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Show(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdG01a_Show_DoubleReward",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_DoubleReward_Click(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Click(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdG02a_Click_DoubleReward",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_DoubleReward_Fail(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Fail(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdG03a_Fail_DoubleReward",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_DoubleReward_Success(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_Success(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdG03a_Reward_DoubleReward",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        public static void AdvertFunnel_DoubleReward_TimeOut(Player player)
        {
            if (!player.stats.ADisab())

            {
                AdvertFunnel_TimeOut(player);
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
               ("AdG03a_TimeOut_DoubleReward",
               player.playerbehaviour.GetTimePlayedAsString(), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
               );
            }
        }

        /// <summary>
        /// Shared first stage of every placement funnel. It sends only time played, so counts per
        /// placement come from the placement events. It is public, can be called on its own, and
        /// applies its own ADisab check in that case too.
        /// </summary>
        public static void AdvertFunnel_Show(Player player)
        {
            if (!player.stats.ADisab())

            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                 ("AdX01_Show", player.playerbehaviour.GetTimePlayedAsString()
                 );
            }
        }
        /// <summary>
        /// Generic click stage, logged as AdX02_Click. Each placement's Click method calls it
        /// before logging its own event.
        /// </summary>
        public static void AdvertFunnel_Click(Player player)
        {
            if (!player.stats.ADisab())

            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                 ("AdX02_Click",
                 player.playerbehaviour.GetTimePlayedAsString());
            }
        }
        /// <summary>
        /// Generic failure, logged as AdX03_Fail. It shares step 03 with AdX03_Reward and
        /// AdX03_TimeOut as one of the three outcomes.
        /// </summary>
        public static void AdvertFunnel_Fail(Player player)
        {
            if (!player.stats.ADisab())

            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                 ("AdX03_Fail",
                 player.playerbehaviour.GetTimePlayedAsString());
            }
        }
        /// <summary>
        /// Generic success is logged as AdX03_Reward. Placement Success methods call it before
        /// their own Reward event.
        /// </summary>
        public static void AdvertFunnel_Success(Player player)
        {
            if (!player.stats.ADisab())

            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                 ("AdX03_Reward",
                 player.playerbehaviour.GetTimePlayedAsString());
            }
        }
        /// <summary>
        /// Generic timeout, logged as AdX03_TimeOut. It is kept separate from AdX03_Fail, so
        /// timeouts are not counted as failures.
        /// </summary>
        public static void AdvertFunnel_TimeOut(Player player)
        {
            if (!player.stats.ADisab())

            {
                AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("AdX03_TimeOut",
                   player.playerbehaviour.GetTimePlayedAsString());
            }
        }



        // PVP events

        public static void GetEnemy_WithBlockedID(Player player)
        {
            // Logged under the name GetEnemy_Slow, not the method name. The PVP events add PVP
            // battles started and PVP rank to time played and game totals.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("GetEnemy_Slow",
                   player.playerbehaviour.GetTimePlayedAsString(),
                   player.tracking.GetTotalPVPBattlesStarted(player),
                   player.tracking.GetTotalPVPRank(player), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
        }
        public static void GetEnemy(Player player)
        {
            // Logs a matchmaking request with the same values as GetEnemy_WithBlockedID.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("GetEnemy",
                   player.playerbehaviour.GetTimePlayedAsString(),
                   player.tracking.GetTotalPVPBattlesStarted(player),
                   player.tracking.GetTotalPVPRank(player), player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
        }

        public static void GetEnemySuccess(Player player)
        {
            // A successful match also sends the value from GetDisplayName, placed after the game
            // totals.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("GetEnemySuccess",
                   player.playerbehaviour.GetTimePlayedAsString(),
                   player.tracking.GetTotalPVPBattlesStarted(player),
                   player.tracking.GetTotalPVPRank(player),
                   player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player), player.tracking.GetDisplayName(player));
        }

        public static void GetEnemyError(Player player)
        {
            // GetEnemyError and GetEnemyKnownError send identical values, so only the name
            // separates an unexpected error from a recognised one.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("GetEnemyError",
                   player.playerbehaviour.GetTimePlayedAsString(),
                   player.tracking.GetTotalPVPBattlesStarted(player),
                   player.tracking.GetTotalPVPRank(player),
                   player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
        }
        public static void GetEnemyKnownError(Player player)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("GetEnemyKnownError",
                   player.playerbehaviour.GetTimePlayedAsString(),
                   player.tracking.GetTotalPVPBattlesStarted(player),
                   player.tracking.GetTotalPVPRank(player),
                   player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
        }

        public static void GetPartySerializerError(string PartyData)
        {
            // Sends the party data string unchanged as the value of one PartyData pair. Its whole
            // length goes into the event, and whatever the wrapper does with a null value applies
            // here.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("GetPartySerializerError",
                   new string[] { "PartyData", PartyData }
                   );
        }


        // repulation ups

        public static void ReputationUp(Int32 Tower, Player player, Int32 NewRepLevel)
        {
            // The name carries both numbers. For example, Tower 2 and NewRepLevel 3 give
            // RepUp_Tower2Rep3, sent with time played, PVP battles started and game totals.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("RepUp_Tower" + Tower.ToString() + "Rep" + NewRepLevel.ToString(),
                   player.playerbehaviour.GetTimePlayedAsString(),
                   player.tracking.GetTotalPVPBattlesStarted(player),
                   player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
        }

        public static void BeatBoss(Int32 Tower, Player player, Int32 NewRepLevel)
        {
            // Uses the same name as ReputationUp with BossBeaten appended. For example, Tower 2
            // and NewRepLevel 3 give RepUp_Tower2Rep3BossBeaten, so a prefix match on RepUp_
            // counts both events.
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent
                   ("RepUp_Tower" + Tower.ToString() + "Rep" + NewRepLevel.ToString() + "BossBeaten",
                   player.playerbehaviour.GetTimePlayedAsString(),
                   player.tracking.GetTotalPVPBattlesStarted(player),
                   player.tracking.GetTotalGamesStarted(player), player.tracking.GetTotalGamesCompleted(player)
                   );
        }
    }

}
