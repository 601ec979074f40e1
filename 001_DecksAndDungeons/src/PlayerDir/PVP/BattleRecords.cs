/*
 * Keeps the local player's PVP battle history as a list of BattleRecordEntry objects, each holding
 * the opponent's party as a CStatus plus win, revenge and status flags. Entries arrive in two
 * ways: SetBattleResults parses the server's delimited record string, and local battles are added
 * by AddDNF before the fight and resolved by FinishedLocalBattle after it. GetBattleRecords asks
 * the server for records and is throttled by static state that SetBattleResults refreshes when a
 * response is applied. The list is written and read in a fixed field order through the Writer and
 * Reader pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DecksAndDungeons.PVPMainMenu;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using DecksAndDungeons.Tutorials;
using DecksAndDungeons.Server.SeverQueue;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder;
using GalvoVio;

namespace DecksAndDungeons.PlayerDir.PVP
{
    /// <summary>
    /// One line of battle history. The parameterless constructor stamps EventUID from the current
    /// time via PVP_EventIdentifier, so every entry built that way, including entries parsed from
    /// the server string, carries the local creation time and not a value from the record.
    /// </summary>
    class BattleRecordEntry
    {
        public CStatus enemycstate;
        public bool WasWin;
        public bool WasRevenge;
        public int EventUID;
        public string PIXID;
        public bool IsNew;
        public bool LocalBattle;
        public bool HasPLayedRevengeBattle;
        public bool DidNotFinish;

        public BattleRecordEntry()
        {
            bool IsFromInternet;
            EventUID = PVP_EventIdentifier.GetEventUID(new TimeSpan(Game1.timemanager.GetDateTimeNow(out IsFromInternet, false).Ticks));
        }
        /// <summary>
        /// Marks a local battle that has started but not ended: it counts as a loss with
        /// DidNotFinish set until FinishedLocalBattle resolves it. The opponent goes through the
        /// CStatus copy constructor, so the record keeps its own monster and seed lists.
        /// </summary>
        public void SetDNF(CStatus enemy)
        {
            enemycstate = new CStatus(enemy);
            WasWin = false;
            LocalBattle = true;
            DidNotFinish = true;
        }

        internal static string GetFakeBattleResponse()
        {
            int numtochoose = Game1.Rnd.Next(2, 5);
            string str = "";
            numtochoose = 25;
            for (int i = 0; i < numtochoose; i++)
            {
                str += "\u2117";
                str += "a";

                if (Game1.Rnd.Next(0, 2) == 0)
                {
                    str += "w";
                }
                else
                {
                    str += "l";
                }

                if (Game1.Rnd.Next(0, 2) == 0)
                {
                    str += "r";
                }
                else
                {
                    str += "r";
                }

                str += "PIXID" + i.ToString();
                str += "\u0152";

                str += CStatus.GetFakePartyString(("TEST" + i.ToString()),0,0,"Test_PixID");

            }

            return str;
        }

        /// <summary>
        /// Replaces enemycstate with a fresh CStatus and fills it from a party string, returning
        /// false if parsing fails and leaving the partly filled object in place. IsForBattleRecords
        /// is passed as false, so a string not starting with 'a' raises the update alert and is
        /// still parsed.
        /// </summary>
        public bool SetUpCstatus(string BattleRecord)
        {
            enemycstate = new CStatus();
            if (enemycstate.DeSerializeToCstate(BattleRecord,false))
            {
                return true;
            }
            return false;

            
        }

        /// <summary>
        /// Field order must match SaveBattleEntry exactly. The party is read as a non-local player,
        /// matching the false passed when saving.
        /// </summary>
        public BattleRecordEntry(Reader reader, int VersionForLoad)
        {
            enemycstate = new CStatus(reader, false, VersionForLoad);
            reader.ReadBool("b", ref WasWin);
            reader.ReadBool("b", ref WasRevenge);
            reader.ReadInt("b", ref EventUID);
            reader.ReadString("b", ref PIXID);
            reader.ReadBool("b", ref IsNew);
            reader.ReadBool("b", ref LocalBattle);

            reader.ReadBool("b", ref HasPLayedRevengeBattle);

            reader.ReadBool("b", ref DidNotFinish);


            
        }

        public void SaveBattleEntry(Writer writer)
        {
            enemycstate.SaveCStatus(writer, false);
            writer.WriteBool("b", WasWin);
            writer.WriteBool("b", WasRevenge);
            writer.WriteInt("b", EventUID);
            writer.WriteString("b", PIXID);
            writer.WriteBool("b", IsNew);
            writer.WriteBool("b", LocalBattle);
            writer.WriteBool("b", HasPLayedRevengeBattle);
            writer.WriteBool("b", DidNotFinish);
        }
    }
    class BattleRecords
    {
        /// <summary>
        /// Static throttle state shared by every BattleRecords instance. It is set when the first
        /// pull of a session is requested and again whenever SetBattleResults applies a response.
        /// </summary>
        static DateTime LastRecordsPull;
        internal static bool IsDoingPull;
        public List<BattleRecordEntry> battleentries;
        internal static bool GotBattleRsultsThisSession = false;

        public BattleRecords()
        {
            battleentries = new List<BattleRecordEntry>();
        }

        /// <summary>
        /// Resolves the newest unfinished entry. The scan runs from the end, and FoundTouch stops
        /// it from changing any earlier entry, so with DNF entries at 2 and 5 only index 5 gets the
        /// result. Nothing changes when no entry is unfinished.
        /// </summary>
        public void FinishedLocalBattle(bool Won)
        {
            bool FoundTouch = false;
            if (battleentries.Count > 0)
            {
                for (int i = battleentries.Count - 1; i > -1; i--)
                {
                    if (!FoundTouch)
                    {
                        if (battleentries[i].DidNotFinish)
                        {
                            FoundTouch = true;
                            battleentries[i].DidNotFinish = false;
                            battleentries[i].WasWin = Won;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called before a local battle. Pair it with FinishedLocalBattle afterwards so the real
        /// result replaces the default loss.
        /// </summary>
        public void AddDNF(CStatus enemy, bool IsRevengeBattle)
        {
            BattleRecordEntry entry = new BattleRecordEntry();
            entry.WasRevenge = IsRevengeBattle;
            entry.SetDNF(enemy);
            battleentries.Add(entry);
        }


        /// <summary>
        /// Returns true when a request was sent and neither out flag is set. Once results have
        /// arrived this session, a call within 10 minutes of LastRecordsPull returns false without
        /// a request unless DebugFlags.AlwaysPullBattleRecords is set; a pull at 10:00 blocks calls
        /// until 10:10. The first-session path stamps LastRecordsPull before asking, while the
        /// later path leaves that to SetBattleResults.
        /// </summary>
        internal static bool GetBattleRecords(Player player, out bool NoInternet, out bool NotLoggedIn)
        {
            NoInternet = false;
            NotLoggedIn = false;


            if (GotBattleRsultsThisSession)
            {
                if (LastRecordsPull.AddMinutes(10) > DateTime.UtcNow && !DebugFlags.AlwaysPullBattleRecords)
                {
                    return false;
                }

                IsDoingPull = true;
                ServerRequestManager.PVP_GetBattleRecords(player, out NoInternet, out NotLoggedIn);

                if (NoInternet || NotLoggedIn)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            LastRecordsPull = DateTime.UtcNow;
            IsDoingPull = true;
            ServerRequestManager.PVP_GetBattleRecords(player, out NoInternet, out NotLoggedIn);

            if (NoInternet || NotLoggedIn)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Parses the server's record string and appends entries to battleentries without clearing
        /// it. A null string changes nothing; any other string, even an empty one, marks results as
        /// received and restarts the 10-minute throttle.
        /// </summary>
        public void SetBattleResults(string BattleRecordsString)
        {
            if (BattleRecordsString == null)
            {
                return;
            }
            GotBattleRsultsThisSession = true;
            LastRecordsPull = DateTime.UtcNow;
            if (BattleRecordsString.Length > 0)
            {

                BattleRecordEntry b = null;
                // Text before the first marker is skipped. Each marker adds the previous entry, if
                // any, and opens a new one.
                for (int i = 0; i < BattleRecordsString.Length; i++)
                {

                    if (BattleRecordsString[i] == '\u2117')
                    {
                        if (b != null)
                        {
                            battleentries.Add(b);
                        }
                        b = new BattleRecordEntry();
                        i++;
                        // A malformed field returns at once: entries already completed stay added,
                        // and the one being read is dropped.
                        if (i >= BattleRecordsString.Length || BattleRecordsString[i] != 'a')
                        {
                            //No Battle recrods;
                            return;
                        }

                        i++;

                        if (i >= BattleRecordsString.Length)
                        {
                            //No Battle recrods;
                            return;
                        }

                        if (BattleRecordsString[i] == 'w')
                        {
                            b.WasWin = false;
                        }
                        else if (BattleRecordsString[i] == 'l')
                        {
                            b.WasWin = true;
                        }
                        else
                        {
                            //No Battle recrods;
                            return;
                        }


                        i++;

                        if (i >= BattleRecordsString.Length)
                        {
                            //No Battle recrods;
                            return;
                        }

                        // The fourth character is 'r' for a revenge battle or 'n' otherwise;
                        // anything else ends parsing.
                        if (BattleRecordsString[i] == 'r')
                        {
                            b.WasRevenge = true;
                        }
                        else
                        {
                            if (BattleRecordsString[i] == 'n')
                            {
                                b.WasRevenge = false;
                            }
                            else
                            {
                                //No Battle recrods;
                                return;
                            }
                        
                        }

                        i++;

                        string PIXIDSTring = "";

                        for (

                    ; i < BattleRecordsString.Length && BattleRecordsString[i] != '\u0152'

                    ; i++)
                        {
                            PIXIDSTring += BattleRecordsString[i].ToString();
                        }

                        if (i >= BattleRecordsString.Length)
                        {
                            //No Battle recrods;
                            return;
                        }
                        
                        b.PIXID = PIXIDSTring;



                        string Cstatestring = "";


                        i++;

                        bool FoundNextEntry = false;

                        // The party text runs to the next marker or the end of the string. i is
                        // left on its last character so that the outer loop's i++ lands on the
                        // next marker.
                        for (int k = i; k < BattleRecordsString.Length; k++)
                        {
                            if (!FoundNextEntry)
                            {
                                FoundNextEntry = BattleRecordsString[k] == '\u2117';

                                if (!FoundNextEntry)
                                {
                                    Cstatestring += BattleRecordsString[k].ToString();
                                    i = k;
                                }
                               
                            }

                        }

                       
                         // An entry whose party fails to parse is discarded, and the next marker
                         // then opens a new entry without adding anything.
                         if(!b.SetUpCstatus(Cstatestring))
                         {
                            b = null;
                         }
                    }
                }
                // The last entry has no marker after it, so it is added here.
                if (b != null)
                {
                    battleentries.Add(b);
                }
                
            
            }
        }

        /// <summary>
        /// Reads the count written by SaveBattleRecords, then that many entries in order.
        /// </summary>
        public BattleRecords(Reader reader, int VersionNumberForLoad)
        {
            int numentries = 0;
            reader.ReadInt("b", ref numentries);
            battleentries = new List<BattleRecordEntry>();
            for (int i = 0; i < numentries; i++)
            {
                battleentries.Add(new BattleRecordEntry(reader, VersionNumberForLoad));
            }
        }

        public void SaveBattleRecords(Writer writer)
        {
            writer.WriteInt("b", battleentries.Count);
            for (int i = 0; i < battleentries.Count; i++)
            {
                battleentries[i].SaveBattleEntry(writer);
            }
        }


        
    }
}
