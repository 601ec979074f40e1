/*
 * Holds a player's own leaderboard entry, the top-ranked entries and the time they were last set.
 * SetLeaderboardData always replaces the user entry and timestamp, but it keeps the old top list
 * when none is passed.
 */
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.Clan.Events.PlayerDir
{
    class LeaderboardData
    {
        public Leaderboard_Entry userEntry;
        public List<Leaderboard_Entry> topRanks;

        public DateTime lastPulled;

        public void SetLeaderboardData(Leaderboard_Entry _userEntry, List<Leaderboard_Entry> _topRanks = null)
        {
            this.userEntry = _userEntry;

            if (_topRanks != null)
            {
                this.topRanks = _topRanks;
            }

            bool timer;
            this.lastPulled = Game1.timemanager.GetDateTimeNow(out timer);
        }

    }
}
