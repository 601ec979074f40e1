/*
 * Counts player activity such as advert starts and completions, buildings made and destroyed, and
 * monster tracking starts. It reports these figures as two-element name/value string arrays, some
 * from its own counters and some read from the Player's stats. Starting or finishing an advert
 * also raises an AnnalyticsEvents call. The reader constructor loads the counters in exactly the
 * order SavePlayerTracking writes them.
 */
using SpringIAP;

namespace DecksAndDungeons.PlayerDir
{
    class PlayerTracking
    {
        private uint TotalAdvertsStarted;
        private uint TotalGamesCompleted_DEP;
        private uint TotalGamesStarted_DEP;

        public uint BuildingsDestroyed;
        public uint BuildingsMade;
        public uint TotalMonsterTrackingStarted;

        private int ForbidenZonesCleared;

        /// <summary>
        /// Holds one counter per AdvertLocation, indexed by the enum's integer value, so only
        /// values 0 to 5 fit.
        /// </summary>
        private uint[] AdvertsWatched = new uint[6];

        public PlayerTracking()
        {
            this.AdvertsWatched = new uint[6];
        }

        public void TriedToWatchAdvert(Player player)
        {
            this.TotalAdvertsStarted++;
            AnnalyticsEvents.StartedWatchAdvert(player);
        }

        public void WatchedAdvert(AdvertLocation AdvertOrigin,Player player)
        {
            AdvertsWatched[(int)AdvertOrigin]++;
            AnnalyticsEvents.FinishedWatchAdvert(player);
        }

        public string[] GetTotalAdvertsStarted()
        {
            return new string[] { "TotalAdsStarted", this.TotalAdvertsStarted.ToString() };
        }

        /// <summary>
        /// Reports completions summed over all advert locations. For example, counters {2, 0, 3, 0,
        /// 0, 1} report "6".
        /// </summary>
        public string[] GetTotalAdvertsFinished()
        {
            uint TotalWatched = 0;
            for(int i=0;i< AdvertsWatched.Length;i++)
            {
                TotalWatched += AdvertsWatched[i];
            }
            return new string[] { "TotalAdsComplete", TotalWatched.ToString() };
        }

        public string[] GetTotalGamesStarted(Player player)
        {
            return new string[] { "TotalGamesStarted", player.stats.TotalBattlesStarted.ToString() };
        }

        public string[] GetTotalPVPBattlesStarted(Player player)
        {
            return new string[] { "TotalPVPStarted", player.stats.PVPBattlesStarted.ToString() };
        }

        public string[] GetTotalPVPRank(Player player)
        {
            return new string[] { "CurrentPVPRank", player.pvpstuff.LastDispalayedLeaderboardRank.ToString() };
        }

        public string[] GetTotalGamesCompleted(Player player)
        {
            // Completed games are counted as battles won plus battles lost.
            return new string[] { "TotalGamesCompleted", ((player.stats.BattlesWon + player.stats.TotalBattlesLost).ToString()) };
        }

        public string[] GetChallenge(Player player)
        {
            return new string[] { "ChallengeType", player.livestats.NextChallenge.challengetype.ToString() };
        }
        public string[] GetTotalChallengesStarted(Player player)
        {
            return new string[] { "ChallengesStarted", player.challengestats.TotalChallengesStarted.ToString() };
        }
        public string[] GetTotalChallengesRejected(Player player)
        {
            return new string[] { "ChallengesRejected", player.challengestats.TotalChallengesStarted.ToString() };
        }
        public string[] GetDisplayName(Player player)
        {
            // The ?? substitutes an empty string when the display name is null, so the pair never
            // holds null.
            return new string[] { "DisplayName", player.socialmanager.GetUser().GetMyDisplayNameAsString() ?? ""};
        }

        public void ExpandedPlayArea(Player player)
        {
            this.ForbidenZonesCleared++;
        }
        public void DestroyedABuilding(Player player)
        {
            this.BuildingsDestroyed++;
        }
        public void BuiltSomething(Player player)
        {
            this.BuildingsMade++;
        }

        /// <summary>
        /// Each read must match the position of the same value in SavePlayerTracking; reordering
        /// either side shifts every later field.
        /// </summary>
        public PlayerTracking(GalvoVio.Reader reader,int VersionNumberForLoad)
        {
            reader.ReadUInt("t", ref this.TotalAdvertsStarted);
            reader.ReadUInt("t", ref this.TotalGamesCompleted_DEP);
            reader.ReadUInt("t", ref this.TotalGamesStarted_DEP);

            reader.ReadUInt("t", ref this.BuildingsDestroyed);
            reader.ReadUInt("t", ref this.BuildingsMade);

            // The stored length decides how many advert counters are read. Counters beyond that
            // length stay zero.
            this.AdvertsWatched = new uint[6];
            int length = 0;
            reader.ReadInt("t", ref length);
            for (int i = 0; i < length; i++)
            {
                reader.ReadUInt("t", ref AdvertsWatched[i]);
            }

            // Saves with version 10 or lower have no monster tracking count, so it stays zero for
            // them.
            if (VersionNumberForLoad > 10)
            {
                reader.ReadUInt("t", ref this.TotalMonsterTrackingStarted);
            }

        }

        public void SavePlayerTracking(GalvoVio.Writer writer)
        {
            writer.WriteUInt("t", this.TotalAdvertsStarted);
            writer.WriteUInt("t", this.TotalGamesCompleted_DEP);
            writer.WriteUInt("t", this.TotalGamesStarted_DEP);

            writer.WriteUInt("t", this.BuildingsDestroyed);
            writer.WriteUInt("t", this.BuildingsMade);

            // The array length is written before the counters so the loader knows how many to read
            // back.
            writer.WriteInt("t", AdvertsWatched.Length);
            for(int i=0;i<AdvertsWatched.Length;i++)
            {
                writer.WriteUInt("t", AdvertsWatched[i]);
            }

            // This is always written, which matches the load side reading it only for versions
            // above 10.
            writer.WriteUInt("t", this.TotalMonsterTrackingStarted);
        }
    }
}
