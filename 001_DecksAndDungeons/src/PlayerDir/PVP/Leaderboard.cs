/*
 * Requests PVP leaderboards from the server and, through SetLeaderboard, stores a response as
 * LeaderBoardEntryAndData rows, each with its party decoded and the local player's row flagged.
 * Finding the local player's row also copies their rank and score into player.pvpstuff.
 */
using System;
using System.Collections.Generic;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.GData;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder;

namespace DecksAndDungeons.PlayerDir.PVP
{
    class Leaderboard
    {
        public bool HasPulledLeaderBoards;
        public DateTime LastLeaderBoardPull;
        public List<LeaderBoardEntryAndData> TopTenPlayers_IncludesPlayer;
        public TDnDLBoard Me;

        /// <summary>
        /// Every call sends the request whatever HasPulledLeaderBoards holds. On return IsDoingPull
        /// is true and UseExistingBoard is false.
        /// </summary>
        public void CheckPullPVPLeaderboards(Player player, out bool NoInternet, out bool NotLoggedIn, out bool IsDoingPull, bool PullTopTenAndMe,out bool UseExistingBoard)
        {
            NoInternet = false;
            NotLoggedIn = false;
            IsDoingPull = false;
            UseExistingBoard = false;

            if (HasPulledLeaderBoards)
            {
                IsDoingPull = true;
                Server.SeverQueue.ServerRequestManager.PVP_GetLeaderBoards(PullTopTenAndMe, player, out NoInternet, out NotLoggedIn);
            }
            else
            {
                IsDoingPull = true;
                Server.SeverQueue.ServerRequestManager.PVP_GetLeaderBoards(PullTopTenAndMe, player, out NoInternet, out NotLoggedIn);
            }
        }

        /// <summary>
        /// Replaces the stored list rather than merging into it. The local player is found by
        /// PIXID, and if they are absent their stored rank and score stay unchanged. The current
        /// and last-displayed values are set to the same number.
        /// </summary>
        public void SetLeaderboard(List<TDnDLBoard> leaderboardentries, Player player)
        {
            HasPulledLeaderBoards = true;
            bool Use;




            string GetLoacalPIXID = player.socialmanager.GetUser().GetPixUID(out Use);


            
            LastLeaderBoardPull = DateTime.UtcNow;

            TopTenPlayers_IncludesPlayer = new List<LeaderBoardEntryAndData>();

            for (int i = 0; i < leaderboardentries.Count; i++)
            {
                LeaderBoardEntryAndData NewLBoard = new LeaderBoardEntryAndData(leaderboardentries[i], GetLoacalPIXID);
                TopTenPlayers_IncludesPlayer.Add(NewLBoard);
                if (leaderboardentries[i].Pixid == GetLoacalPIXID)
                {
                    player.pvpstuff.SetLeaderboardRank(leaderboardentries[i].Rank);
                    player.pvpstuff.LastDispalayedLeaderboardRank = leaderboardentries[i].Rank;

                    player.pvpstuff.SetScore(leaderboardentries[i].Score);
                    player.pvpstuff.LastDispalayedScore = leaderboardentries[i].Score;
                }
                
            }



        }
    }

    class LeaderBoardEntryAndData
    {

        public CStatus playerscstatus;
        public bool IsPlayer;
        public int LBoard_Rank;
        public int Score;

       

        /// <summary>
        /// Decodes the row's party through the non-battle-record path, so an old-format string
        /// shows the update alert. IsPlayer compares the row's PIXID with the local one.
        /// </summary>
        public LeaderBoardEntryAndData(TDnDLBoard lbentry, string LocalPIXID)
        {
            
            playerscstatus = new CStatus();
            playerscstatus.DeSerializeToCstate(lbentry.MonsterpParty);
            playerscstatus.EnemyPIXID = lbentry.Pixid;
            IsPlayer = (playerscstatus.EnemyPIXID == LocalPIXID);
            LBoard_Rank = lbentry.Rank;
            Score = lbentry.Score;


        }
    }
}
