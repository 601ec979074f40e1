/*
 * Keeps one player's PVP state across timed events: daily tickets, wins, leaderboard rank and
 * score, recent opponents, archived events, battle and hero records. The current event id comes
 * from passing the Game1.timemanager time to PVP_EventIdentifier.GetEventUID. When that id moves
 * on, CheckEventForArchiving moves the running win count into previousevents and resets per-event
 * fields, and CanClaimAnEventEvent later trims that list to the event just before the current one.
 * SetLeaderboard sends replies to the live board or to an archived event. SavePVPStuff and the
 * Reader constructor must keep the same field order.
 */
using System;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using GalvoVio.Objects;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Characters;
using System.Linq;
using GalvoVio;
using DecksAndDungeons.DataBinding.Data;
using GalvoVio.Localization;

namespace DecksAndDungeons.PlayerDir.PVP
{
    class PVPStuff
    {

        #region vars
        public int MyProfileImage;
        /// <summary>
        /// Latest event id the server reported. It stays -1 until SetLastServerCurrentEventID gets
        /// a value of 0 or more, and CheckEventForArchiving uses it when it is ahead of the
        /// clock-based id.
        /// </summary>
        private int LastServerCurrentEventID = -1;
        public bool HasUploadedAnArmy = false;
        public CStatus lastuploaded_Cstate;
        public bool IsRevengeBattle = false;

        public bool HasUploadedThisArmy;
        public bool HasUploadedArmyThisEvent;
        public CStatus temp_Cstate;
        public HeroRecords hallofherorecords;
        public int GettingThisBoard;
        public bool HasShownIntro = false;
        bool RB;
        /// <summary>
        /// Best (numerically lowest) rank seen in any archived event's leaderboard result; -1 when
        /// there is none. It is persisted.
        /// </summary>
        private int bestrank = -1;
        /// <summary>
        /// Current-event leaderboard rank and score, where -1 means unknown; both go back to -1
        /// when an event is archived.
        /// </summary>
        private int Rank = -1;
        private int Score = -1;
        /// <summary>
        /// Wins in the current event. On archiving, its value is copied into a PreviousPVPEvent and
        /// a fresh counter replaces it.
        /// </summary>
        private NumberObfiscatorV1 localwins;
        /// <summary>
        /// Cleared to 0 when an event is archived; CheckNeedsToGetREcords only asks for records
        /// when it is above 0.
        /// </summary>
        public int LocalBattles = 0;
        public int LastDispalayedLeaderboardRank = -1;
        public int LastDispalayedScore = -1;
        public Leaderboard leaderboard;

        /// <summary>
        /// Tickets used today, checked against a limit of 5 by HasPVPTickets. UsePPVP adds one, and
        /// a new day replaces the counter.
        /// </summary>
        public NumberObfiscatorV1 ttkt;
        /// <summary>
        /// Whole-day count of the day tickets were last reset; its ticks are also turned into the
        /// DateTime used for timeatend.
        /// </summary>
        public TimeSpan LastDayfTicketGive;
        public GalvoVio.Time.DailyCheckIn daily;


        /// <summary>
        /// Event id the local state belongs to. -1 means none yet, and CheckEventForArchiving does
        /// not archive while it is -1.
        /// </summary>
        private int pvp_CurentEventIdentifier;
        /// <summary>
        /// Archived events. Index 0 is read by GetLastEvent, GetMyMedal and GetLocalWinsLastEvent.
        /// </summary>
        private List<PreviousPVPEvent> previousevents;

        public BattleRecords battlerecords;

        /// <summary>
        /// Opponents from recent battles; StartPVPBattle ages and drops them.
        /// </summary>
        public List<OpponentHistory> opponenthistory;
        public CStatus OpponentCState;

        public DecksServerResponseType UploadMonsterPartyResult;
        public DecksServerResponseType GetMonsterPartyResult;
        public DecksServerResponseType SubmitPVPBattleResult;
        public DecksServerResponseType GetLeaderboardresult;
        public DecksServerResponseType GetPVPBattleRecordsResult;
        public DecksServerResponseType GetHallOfHeroes;
        public DecksServerResponseType GetFriendMonsterResult;
        public DecksServerResponseType UploadMonsterForFriendsResult;
        public DecksServerResponseType GetSharedMonsterRecordsResult;
        public DecksServerResponseType UploadSharedMonsterRecordsResult;
        public int MaxDungeonAppearance = 0;

        /// <summary>
        /// Start of the day after the last ticket reset, when tickets next refresh.
        /// DateTime.MinValue means it has not been worked out yet.
        /// </summary>
        private DateTime timeatend;

        public long TotalPVPWinsEver = 0;
        #endregion


        public PVPStuff()
        {
            hallofherorecords = new HeroRecords();
            opponenthistory = new List<OpponentHistory>();
            daily = new GalvoVio.Time.DailyCheckIn(true);
            battlerecords = new BattleRecords();

            previousevents = new List<PreviousPVPEvent>();

            pvp_CurentEventIdentifier = -1;
            LastDayfTicketGive = new TimeSpan();
            ttkt = new NumberObfiscatorV1();
            localwins = new NumberObfiscatorV1();
            temp_Cstate = new CStatus();
            leaderboard = new Leaderboard();
            lastuploaded_Cstate = new CStatus();
        }
        /// <summary>
        /// Starts a new used-ticket counter forced to 2; read through HasPVPTickets, that gives
        /// TICKSLEFT = 5 - 2 = 3.
        /// </summary>
        public void WatchedAdvertForTickets()
        {
            ttkt = new NumberObfiscatorV1();
            ttkt.ForceSetNewValue(2);
        }

        /// <summary>
        /// When the time source reports a valid time, stores the event id for now. Otherwise it
        /// only clears both upload flags and leaves the event id unchanged.
        /// </summary>
        public void SetEventUID()
        {
            bool v;
            DateTime sd = Game1.timemanager.GetDateTimeNow(out v, false);
            if (v)
            {
                pvp_CurentEventIdentifier = PVP_EventIdentifier.GetEventUID(new TimeSpan(sd.Ticks));
            }
            else
            {
                HasUploadedAnArmy = false;
                HasUploadedThisArmy = false;
            }
        }
        public int GetCurrentEventID()
        {
            return pvp_CurentEventIdentifier;
        }

        public void SetHeroRecords(List<LocalHeroRecord> herorecords)
        {
        }

        /// <summary>
        /// Values below 0 are ignored, so a -1 reply never overwrites a known server id.
        /// </summary>
        public void SetLastServerCurrentEventID(int NewValue)
        {
            if (NewValue > -1)
            {
                LastServerCurrentEventID = NewValue;
            }
        }

        /// <summary>
        /// Ages every tracked opponent by one battle, removes any past 3, then adds the new
        /// opponent at 0. The loop runs backwards so RemoveAt does not skip entries. Example: an
        /// opponent added now reaches 1, 2 and 3 over the next three calls and is removed on the
        /// fourth. The same PIXID can appear more than once.
        /// </summary>
        public void StartPVPBattle(string PIXID)
        {
            for (int i = opponenthistory.Count - 1; i > -1; i--)
            {
                opponenthistory[i].GamesSinceSeeing++;
                if (opponenthistory[i].GamesSinceSeeing > 3)
                {
                   opponenthistory.RemoveAt(i);
                }
            }
            opponenthistory.Add(new OpponentHistory(PIXID));
        }
        /// <summary>
        /// True when PIXID matches any entry still in opponenthistory, using ordinal string
        /// equality.
        /// </summary>
        public bool GetShouldReRollOpponent(string PIXID)
        {
            for (int i = 0; i < opponenthistory.Count; i++)
            {
                if (opponenthistory[i].PIXID == PIXID)
                {
                    return true;
                }
            }
            return false;
        }
        
        public int GetLastServerCurrentEventID()
        {
            return LastServerCurrentEventID;
        }
        /// <summary>
        /// Throws if previousevents is empty; CanClaimAnEventEvent returning true is one way to
        /// know it is not.
        /// </summary>
        public PreviousPVPEvent GetLastEvent()
        {
            return previousevents[0];
        }



        public void RemovePreviousEvents()
        {
            previousevents = new List<PreviousPVPEvent>();
        }

        public void SetBettleRecords(string BattleRecordsString)
        {
            battlerecords.SetBattleResults(BattleRecordsString);
        }
      
        /// <summary>
        /// Records are needed only when all of these hold: this event has an uploaded army, the
        /// static BattleRecords flag says none were fetched this session, and at least one local
        /// battle was counted.
        /// </summary>
        public bool CheckNeedsToGetREcords(Player player)
        {
            if (HasUploadedArmyThisEvent && BattleRecords.GotBattleRsultsThisSession == false &&  LocalBattles > 0 )
            {
                return true;
            }
            return false;
        }

        public bool GetHasUploadedArmyThisEvent()
        {
            return HasUploadedArmyThisEvent;
        }

        /// <summary>
        /// Marks the upload and adopts the caller's event id as the current one, so
        /// CheckNeedsToArchive and CheckEventForArchiving compare against it.
        /// </summary>
        public void SetHasUploadedArmyThisEvent(int CurrentEventID)
        {
            HasUploadedArmyThisEvent = true;
            bool disregard;
            DateTime fg = Game1.timemanager.GetDateTimeNow(out disregard,false);

            if (disregard)
            {
                int thisdonotmatter = PVP_EventIdentifier.GetEventUID(new TimeSpan(fg.Ticks));
            }


            pvp_CurentEventIdentifier = CurrentEventID;
        }

        public bool GetBattleRecords(Player player, out bool NoInternet, out bool NotLoggedIn)
        {
            return BattleRecords.GetBattleRecords(player, out  NoInternet, out NotLoggedIn);          
        }

        /// <summary>
        /// True only when an army was uploaded, the time is valid, and the id for now differs from
        /// the stored one. Unlike CheckEventForArchiving, it does not consult the server id or the
        /// -1 case.
        /// </summary>
        public bool CheckNeedsToArchive()
        {
            if (HasUploadedAnArmy)
            {

                bool v;
                DateTime sd = Game1.timemanager.GetDateTimeNow(out v, false);
                if (v)
                {
                    int IdentifierToDestroy = PVP_EventIdentifier.GetEventUID(new TimeSpan(sd.Ticks));
                    if (IdentifierToDestroy != pvp_CurentEventIdentifier)
                    {
                        return true;
                    }
                }


               
            }
            return false;
        }

        /// <summary>
        /// Archives the stored event once the effective id for now differs from it. The effective
        /// id is the clock-based one, raised to LastServerCurrentEventID when the server is ahead.
        /// Example: stored 12, clock 12 and server 13 gives 13, so event 12 is archived. Nothing
        /// happens when the time is invalid or no event is stored yet, and the stored id itself is
        /// not changed here.
        /// </summary>
        public void CheckEventForArchiving(Player player)
        {
            bool v;
            DateTime sd = Game1.timemanager.GetDateTimeNow(out v, false);
            if (v)
            {
                int IdentifierToDestroy = PVP_EventIdentifier.GetEventUID(new TimeSpan(sd.Ticks));
                if (IdentifierToDestroy < LastServerCurrentEventID)
                {
                    IdentifierToDestroy = LastServerCurrentEventID;
                }
                if (IdentifierToDestroy != pvp_CurentEventIdentifier && pvp_CurentEventIdentifier != -1)
                {
                    // PreviousPVPEvent copies the counter's value, so replacing localwins on the
                    // next line leaves the archived entry intact.
                    previousevents.Add(new PreviousPVPEvent(pvp_CurentEventIdentifier, localwins));
                    localwins = new NumberObfiscatorV1(); //DONT UPDATE ANY MORE PREVIOUS LOCAL WINS FROM NOW ON, THIS TRYS TO GET THE RESULTS OF A CERTAIN TIME
                    LocalBattles = 0;
                    // The per-event upload flag is cleared only when HasUploadedThisArmy is set.
                    if (HasUploadedThisArmy)
                    {
                        HasUploadedArmyThisEvent = false;
                    }
                    battlerecords = new BattleRecords();

                    
                    // Score and rank, both shown and stored, go back to unknown for the new event.
                    LastDispalayedScore = -1;
                    Score = -1;
                    LastDispalayedLeaderboardRank = -1;
                    Rank =-1;
                    

                }



            }
        }




        /// <summary>
        /// Applies an old leaderboard reply to every archived event with that id, but only when the
        /// reply holds exactly one entry. That entry's score and rank are stored, and bestrank
        /// drops to its rank when lower or unset: bestrank 40 and rank 12 gives 12. The outcome is
        /// logged to the console either way.
        /// </summary>
        public void SetPreviousEventResults(int BoardUID, List<TDnDLBoard> leaderboardentries, Player player)
        {
            Console.WriteLine("Old Leaderboard request success, ID" + BoardUID);
            bool foundresult = false;
            for (int i = 0; i < previousevents.Count; i++)
            {
                if (previousevents[i].EventID == BoardUID)
                {
                    if (leaderboardentries.Count == 1)
                    {
                        foundresult = true;

                        Console.WriteLine("Old Leaderboard ID" + BoardUID + " found in player history");
                        Console.WriteLine("Player score = " + leaderboardentries[0].Score.ToString() + " Player Rank = " + leaderboardentries[0].Rank.ToString());
                        previousevents[i].Score = leaderboardentries[0].Score;
                        previousevents[i].Rank = leaderboardentries[0].Rank;
                        if (bestrank == -1 || leaderboardentries[0].Rank < bestrank)
                        {
                            bestrank = leaderboardentries[0].Rank;
                        }

                    }
                }
            }
            if (!foundresult)
            {
                Console.WriteLine("Old Leaderboard ID" + BoardUID + " Does not exist in local player history");
            }
        }


        /// <summary>
        /// Keeps only archived events whose id is one less than the id for now, deleting the rest
        /// from the list itself. Example: an id of 20 for now keeps only 19. Returns true and the
        /// first kept id when any remain. An invalid time sets BlockedFromTimeError and leaves the
        /// list unchanged.
        /// </summary>
        public bool CanClaimAnEventEvent(out bool BlockedFromTimeError, out int EventUIDToBeClaimed)
        {
            EventUIDToBeClaimed = -1;
            BlockedFromTimeError = false;
            bool v;
            DateTime sd = Game1.timemanager.GetDateTimeNow(out v, false);
            if (v)
            { 
                if (v)
                {
                    int IdentifierToDestroy = PVP_EventIdentifier.GetEventUID(new TimeSpan(sd.Ticks));
                    for(int i = previousevents.Count - 1; i >-1; i--)
                    {
                        if (previousevents[i].EventID != IdentifierToDestroy - 1)
                        {
                            previousevents.RemoveAt(i);
                        }
                    }
                    if (previousevents.Count > 0)
                    {
                        EventUIDToBeClaimed = previousevents[0].EventID;
                    }
                    return (previousevents.Count > 0);
                }

            }
            else
            {
                BlockedFromTimeError = true;
            }
            return false;
        }

        /// <summary>
        /// Returns the time left in the stored event, formatted hh:mm:ss. The time source is only
        /// checked for validity; the comparison itself uses DateTime.UtcNow. Past the end it
        /// returns localized text 674. With an invalid time it sets Error and returns text 972.
        /// </summary>
        public string GetTimeIntilEventEnds(out bool Error)
        {
            Error = false;
            bool v;
            DateTime sd = Game1.timemanager.GetDateTimeNow(out v, false);
            if (v)
            {
               DateTime endtime  = PVP_EventIdentifier.GetEndTimeForEvent(pvp_CurentEventIdentifier);
                if (endtime > DateTime.UtcNow)
                {
                    return TimeUtils.GetDifferenceInTimeAsString(endtime, DateTime.UtcNow, "hh\\:mm\\:ss", true);
                }
                else
                {
                    return Localization.GetText(674);
                }
            }
            Error = true;
            return Localization.GetText(972);
            
        }

        /// <summary>
        /// True when the server's event id is ahead of the locally stored one.
        /// </summary>
        public bool CheckForServerSynchIssue()
        {
            if (LastServerCurrentEventID > pvp_CurentEventIdentifier)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Optionally copies the rank into LastDispalayedLeaderboardRank before returning it; -1
        /// means unknown.
        /// </summary>
        public int GetCurrentLeaderboardRank(bool SetLastDisplayedToMacth)
        {
            if (SetLastDisplayedToMacth)
            {
                LastDispalayedLeaderboardRank = Rank;
            }
            return Rank;
        }
        public void SetLeaderboardRank(int _Rank)
        {
            Rank = _Rank;
        }
        public void SetScore(int _Score)
        {
            Score = _Score;
        }

        /// <summary>
        /// When DoRefresh is set and the time is valid, cuts now down to whole days. On a later day
        /// than LastDayfTicketGive, it stores that day, sets timeatend to the next day's start and
        /// starts a new used-ticket counter. Then TICKSLEFT = 5 - used, and the result is used &lt;
        /// 5. Example: 3 used gives TICKSLEFT 2 and true; 5 used gives 0 and false.
        /// </summary>
        public bool HasPVPTickets(bool DoRefresh, Player player, ref int TICKSLEFT)
        {
            int stickets;
            if (DoRefresh)
            {
                bool v;
                DateTime sd = Game1.timemanager.GetDateTimeNow(out v, false);
                if (v)
                {
                    TimeSpan ts = new TimeSpan(sd.Ticks);
                    ts = new TimeSpan((int)ts.TotalDays, 0, 0, 0);

                    if (ts.TotalDays > LastDayfTicketGive.TotalDays)
                    {
                        LastDayfTicketGive = new TimeSpan(ts.Ticks);
                        LastDayfTicketGive = new TimeSpan((int)LastDayfTicketGive.TotalDays, 0, 0, 0);
                        timeatend = new DateTime(LastDayfTicketGive.Ticks);
                        timeatend = timeatend.AddDays(1);
                        ttkt = new NumberObfiscatorV1();
                    }
                }
            }
            stickets = ttkt.SmartGetValue(false, 10000);
            TICKSLEFT = 5 - stickets;
            return stickets < 5;


        }

        /// <summary>
        /// If timeatend is unset, works it out through a refresh and returns "error" if that fails.
        /// Before timeatend it returns localized text 1125 filled with the hh:mm:ss remaining.
        /// Otherwise it sets RefreshTickets and returns "Time Error".
        /// </summary>
        public string GetTimeToNextTicket(Player player, out bool RefreshTickets)
        {
            RefreshTickets = false;
            if (timeatend == DateTime.MinValue)
            {
                int tt = 0;
                HasPVPTickets(true, player, ref tt);
                if (timeatend == DateTime.MinValue)
                {
                    return "error";
                }
            }
            bool v;
            DateTime sd = Game1.timemanager.GetDateTimeNow(out v, false);
            if (sd < timeatend)
            {
                return String.Format(Localization.GetText(1125), TimeUtils.GetDifferenceInTimeAsString(timeatend, sd, "hh\\:mm\\:ss", true));
            }
            else
            {
                RefreshTickets = true;
                return "Time Error";
            }
        }


        /// <summary>
        /// The GettingThisBoard parameter hides the field of the same name. A value of -1 means the
        /// current board, which goes to leaderboard. Any other value is an old event id, passed to
        /// SetPreviousEventResults on player.pvpstuff.
        /// </summary>
        public void SetLeaderboard(List<TDnDLBoard> leaderboardentries, Player player, int GettingThisBoard)
        {
            if (GettingThisBoard == -1)
            {
                Console.WriteLine("Current Leaderboard request success");
                leaderboard.SetLeaderboard(leaderboardentries, player);
            }
            else
            {
                player.pvpstuff.SetPreviousEventResults(GettingThisBoard, leaderboardentries, player);
            }


        }

        /// <summary>
        /// Counts one ticket as used against the daily limit checked in HasPVPTickets.
        /// </summary>
        public void UsePPVP()
        {
            ttkt.SmartAddValue_MinimumThreshold(false, 1, 0, 10000);
        }
        /// <summary>
        /// Works like GetCurrentLeaderboardRank, but for the score.
        /// </summary>
        public int GetCurrentScore(bool SetLastDisplayedToMacth)
        {
            if (SetLastDisplayedToMacth)
            {
                LastDispalayedScore = Score;
            }
            return Score;
        }

        /// <summary>
        /// Picks a medal from rank and win count: the current Rank and localwins, or
        /// previousevents[0] when IsOldEvent. That list must be non-empty, and its Rank stays -1
        /// after loading until SetPreviousEventResults fills it. A win count or rank of 0 or less
        /// gives Unranked, and 1 to 9 wins gives Bronze. Gold, Platinum and Enlightened need at
        /// least 20, 25 and 30 wins and ranks of at most 500, 100 and 10; anything else is Silver.
        /// Example: 22 wins at rank 150 is Gold, with 3 points and rank 100 to go.
        /// </summary>
        public MedalType GetMyMedal(out int TotalPointsToNextMedal, out int MinRankNeededForNextMedal, bool IsOldEvent = false)
        {
                int TempRank = Rank;
                int TempScore = localwins.SmartGetValue(false,0);
                if (IsOldEvent)
                {
                    TempRank = previousevents[0].Rank;
                    TempScore = previousevents[0].localwins.SmartGetValue(false,0);
                }

                if (TempScore <= 0 || TempRank <= 0)
                {
                    TotalPointsToNextMedal = 1;
                    MinRankNeededForNextMedal = -1;
                    return MedalType.Unranked;
                }

                if (TempScore < 10 && TempScore > -1)
                {
                    TotalPointsToNextMedal = 10 - TempScore;
                    MinRankNeededForNextMedal = -1;
                    return MedalType.Bronze;
                }
                if (TempScore < 20 || TempRank > 500 || TempRank == -1)
                {
                    TotalPointsToNextMedal = 20 - TempScore;
                    MinRankNeededForNextMedal = 500;
                    return MedalType.Silver;
                }
                if (TempScore < 25 || TempRank > 100)
                {
                    TotalPointsToNextMedal = 25 - TempScore;
                    MinRankNeededForNextMedal = 100;
                    return MedalType.Gold;
                }
                if (TempScore < 30 || TempRank > 10)
                {
                    TotalPointsToNextMedal = 30 - TempScore;
                    MinRankNeededForNextMedal = 10;
                    return MedalType.Platinum;
                }
                TotalPointsToNextMedal = TempScore;
                MinRankNeededForNextMedal = -1;

                return MedalType.Enlightened;



        }
        /// <summary>
        /// Adds one to the lifetime total and to the current event's wins.
        /// </summary>
        public void WonABattle()
        {
            TotalPVPWinsEver++;
            localwins.SmartAddValue_MinimumThreshold(false, 1, 0, 0);
        }
        /// <summary>
        /// Goes through CanClaimAnEventEvent, so previousevents is trimmed as a side effect.
        /// Returns the wins of the event just before the current one. DidNotCompete is set only
        /// when the time was valid but no such event remains; a time error returns 0 with it false.
        /// </summary>
        public int GetLocalWinsLastEvent(out bool DidNotCompete)
        {
            DidNotCompete = false;
            bool E;
            int D;
            if (CanClaimAnEventEvent(out E, out D))
            {
                return previousevents[0].localwins.SmartGetValue(false,0);
            }
            else
            {
                if (!E)
                {
                    DidNotCompete = true;
                }
                return 0;
            }
        }
        public int GetLocalWins(bool Quickget)
        {
            return localwins.SmartGetValue(Quickget,0);
        }

        /// <summary>
        /// Passes straight through to leaderboard.CheckPullPVPLeaderboards with its flag set to
        /// true.
        /// </summary>
        public void CheckPVPLeaderboards(Player player, out bool NoInternet, out bool NotLoggedIn, out bool IsDoingPull, out bool UseExistingBoard)
        {
            leaderboard.CheckPullPVPLeaderboards(player, out NoInternet, out NotLoggedIn, out IsDoingPull,true, out UseExistingBoard);

        }

        /// <summary>
        /// Reads temp_Cstate: any monster counts as having an army.
        /// </summary>
        public bool MyArmyHasMonsters()
        {
            if (temp_Cstate.monsters.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads temp_Cstate: any room seed counts as a built dungeon.
        /// </summary>
        public bool HasBuiltDungeon()
        {
            bool hasbuilt = false;
            if (temp_Cstate.RandomSeedsForRooms.Count > 0)
            {
                hasbuilt = true;
            }
            return hasbuilt;
        }
        /// <summary>
        /// Returns 10 regardless of any state.
        /// </summary>
        public int GetPVPRank()
        {
            return 10;
        }

        /// <summary>
        /// Replaces OpponentCState before parsing. On a parse failure, the raw party data goes to
        /// analytics and a generic exception is thrown, so OpponentCState is left as the new
        /// CStatus without score, rank or PIXID.
        /// </summary>
        public void AddEnemyToFight(GetEnemyResponse getEnemyRequestResponse)
        {
            OpponentCState = new CStatus();
            try
            {
                OpponentCState.DeSerializeToCstate(getEnemyRequestResponse.PartyData, false);
            }              
            catch (Exception E)
            {
                AnnalyticsEvents.GetPartySerializerError(getEnemyRequestResponse.PartyData);
                throw new System.Exception("DESERIALIZE ERROR");
            }
            
           OpponentCState.ScoreForThisOpponent = getEnemyRequestResponse.Score;
            OpponentCState.RankForThisOpponent = getEnemyRequestResponse.Rank;
            OpponentCState.EnemyPIXID = getEnemyRequestResponse.EnemyPIXID;
        }
        #region Saving / Loading stuff


        /// <summary>
        /// Reads fields in the same order SavePVPStuff writes them. Blocks added later are read
        /// only when the save's version is above their threshold; otherwise they get defaults such
        /// as an empty list, a new counter or -1.
        /// </summary>
        public PVPStuff(Reader reader, int VersionNumberForLoad)
        {
            leaderboard = new Leaderboard();
            reader.ReadBool("p", ref HasUploadedAnArmy);

            lastuploaded_Cstate = new CStatus(reader, true, VersionNumberForLoad);
            reader.ReadBool("p", ref HasUploadedThisArmy);
            #region Load in my temporary pvp cstate

            temp_Cstate = new CStatus();
            temp_Cstate = new CStatus(reader, true, VersionNumberForLoad);
            #endregion
            reader.ReadBool("p", ref HasShownIntro);

            reader.ReadBool("p", ref RB);

            localwins = new NumberObfiscatorV1(reader);
            
            reader.ReadInt("p", ref Rank);
            reader.ReadInt("p", ref Score);
            
            if (VersionNumberForLoad > 17)
            {
                reader.ReadInt("p", ref MyProfileImage);
                reader.ReadInt("p", ref LastDispalayedLeaderboardRank);
                reader.ReadInt("p", ref LastDispalayedScore);
            }

            if (VersionNumberForLoad > 22)
            {
                ttkt = new NumberObfiscatorV1(reader);
                long tempticks = 0;
                reader.ReadLong("p", ref tempticks);
                LastDayfTicketGive = new TimeSpan(tempticks);
                // timeatend is worked out only when a reset day was stored; it is that day plus
                // one.
                if (new DateTime(LastDayfTicketGive.Ticks) != DateTime.MinValue)
                { 
                    timeatend = new DateTime(LastDayfTicketGive.Ticks);
                    timeatend = timeatend.AddDays(1);
                }
            }
            else
            {
                ttkt = new NumberObfiscatorV1();
                LastDayfTicketGive = new TimeSpan();
            }

            // Created before the version check, so older saves still end up with an empty list.
            previousevents = new List<PreviousPVPEvent>();
            if (VersionNumberForLoad > 25)
            {
                reader.ReadInt("p", ref pvp_CurentEventIdentifier);
                int howmany = 0;
                reader.ReadInt("p", ref howmany);
                for (int i = 0; i < howmany; i++)
                {
                    previousevents.Add(new PreviousPVPEvent(reader));
                }
            }

            if (VersionNumberForLoad > 26)
            {
                reader.ReadBool("p", ref HasUploadedArmyThisEvent);
            }

            if (VersionNumberForLoad > 27)
            {
                battlerecords = new BattleRecords(reader, VersionNumberForLoad);
            }
            else
            {
                battlerecords = new BattleRecords();
            }

            // The profile image is read after both CStatus objects, so it is copied into them only
            // once loading has it.
            temp_Cstate.ProfileImage = MyProfileImage;

            lastuploaded_Cstate.ProfileImage = MyProfileImage;
           

            LocalBattles = 0;
            if (VersionNumberForLoad > 30)
            {
                reader.ReadInt("p", ref LocalBattles);
            }
            if (VersionNumberForLoad > 34)
            {
                reader.ReadInt("p", ref LastServerCurrentEventID);
            }

            if (VersionNumberForLoad > 35)
            {
                daily = new GalvoVio.Time.DailyCheckIn(reader,true);
            }
            else
            {
                daily = new GalvoVio.Time.DailyCheckIn(true);
            }

            opponenthistory = new List<OpponentHistory>();
            if (VersionNumberForLoad > 39)
            {
                int Howmany = 0;
                reader.ReadInt("p", ref Howmany);
                for (int i = 0; i< Howmany; i++)
                {
                    opponenthistory.Add(new OpponentHistory(reader));
                }
            }
            // Hero records from saves between versions 41 and 65 are read and then replaced with
            // an empty set.
            if (VersionNumberForLoad > 40)
            {
                hallofherorecords = new HeroRecords(reader, VersionNumberForLoad);

                if (VersionNumberForLoad < 66)
                {
                    hallofherorecords = new HeroRecords();
                }

            }
            else
            { 
                hallofherorecords = new HeroRecords();
            }
            bestrank = -1;
            if (VersionNumberForLoad > 45)
            {
                reader.ReadInt("p", ref bestrank);
            }
               // Saves from version 47 or earlier start the lifetime win total at 0.
               TotalPVPWinsEver = 0;
            if (VersionNumberForLoad > 47)
            {
                reader.ReadLong("p", ref TotalPVPWinsEver);
            }
        }
        /// <summary>
        /// Always writes the newest layout: every field the loader may read, in its order. Archived
        /// events with cl set are removed from the list itself before the count is written; the
        /// loop runs backwards for RemoveAt.
        /// </summary>
        public void SavePVPStuff(Writer writer)
        {

            writer.WriteBool("p", HasUploadedAnArmy);
            lastuploaded_Cstate.SaveCStatus(writer, true);
            writer.WriteBool("p", HasUploadedThisArmy);
            temp_Cstate.SaveCStatus(writer, true);
            writer.WriteBool("p", HasShownIntro);
            writer.WriteBool("p", RB);
            localwins.SaveObfiscator(writer);
            writer.WriteInt("p", Rank);
            writer.WriteInt("p", Score);
            writer.WriteInt("p", MyProfileImage);
            writer.WriteInt("p", LastDispalayedLeaderboardRank);
            writer.WriteInt("p", LastDispalayedScore);
            ttkt.SaveObfiscator(writer);
            writer.WriteLong("p", LastDayfTicketGive.Ticks);
            writer.WriteInt("p", pvp_CurentEventIdentifier);

            for (int i = previousevents.Count - 1; i > -1; i--)
            {
                if (previousevents[i].cl)
                {
                    previousevents.RemoveAt(i);
                }
            }
            writer.WriteInt("p", previousevents.Count);
            for (int i = 0; i < previousevents.Count; i++)
            {
                previousevents[i].SavePreviousPVPEvent(writer);
            }
            writer.WriteBool("p", HasUploadedArmyThisEvent);
            battlerecords.SaveBattleRecords(writer);
            writer.WriteInt("p", LocalBattles);
            writer.WriteInt("p", LastServerCurrentEventID);
            daily.SaveDailyCheckIn(writer);
            writer.WriteInt("p", opponenthistory.Count);
            for (int i = 0; i < opponenthistory.Count; i++)
            {
                opponenthistory[i].SaveOpponentHistory(writer);
            }
            hallofherorecords.SaveHeroRecords(writer);

            writer.WriteInt("p", bestrank);
            writer.WriteLong("p", TotalPVPWinsEver);
        }

        #endregion
    }
}
