namespace DecksAndDungeons.PlayerDir.Dly
{
    using System.Collections.Generic;
    using GalvoVio;
    using Game1 = DecksAndDungeons.Game1;
    using GalvoVio.Time;


    /// <summary>
    /// Contains the daily challenge logic
    /// in terms of tracking progress on daily challlenge 
    /// 
    /// 
    /// Now updated to 4 daily entries - see CompleteAll
    /// </summary>
    class DLYData
    {
        /// <summary>
        /// Daily check in complete logic 
        /// </summary>
        public DailyCheckIn dailycheckin;

        /// <summary>
        /// List of daily entries
        /// </summary>
        public List<DailyEntry> dailyentries;

        
        /// <summary>
        /// If true, one of the dailies returned after the loot dungeon 
        /// has actual progress
        /// </summary>
        public bool HasMadeSomeProgress;


        /// <summary>
        /// Whether the player has something to claim
        /// </summary>
        private bool HasSomethingToClaim;


        /// <summary>
        /// Create a fresh Daily DLY data entry
        /// </summary>
        public DLYData(Player player)
        {
            // A fresh save starts with no entries; CheckNewDaily fills the list when the daily
            // check-in allows it.
            HasMadeSomeProgress = false;

            //-Create new list 
            dailyentries = new List<DailyEntry>();
            
            //-Create new dailychallenge 
            dailycheckin = new DailyCheckIn(true);

        }
        
        /// <summary>
        /// Check to update claim all progress
        /// </summary>
        public void CheckClaimAll()
        {
            // Counts the first three entries that are done, claimed or not, and writes that count
            // as CompleteAll progress.
            int total = 0;
            for(int i = 0; i < this.dailyentries.Count; i++)
            {
                //-Do not sum the claim all meter
                if(i == 3)
                {
                    continue;
                }


                if (this.dailyentries[i].Claimed || this.dailyentries[i].GetCanClaim())
                {
                    total++;
                }
            }

            // Only writes when all four entries exist; with an empty or short list the count is
            // dropped.
            if(this.dailyentries.Count == 4)
            {
                // Sets progress directly and skips MadeProgress, so the count can still change
                // after CompleteAll is claimed.
                this.dailyentries[3].progress.ForceSetNewValue(total);
               
            }
        }


        /// <summary>
        /// Get true if daily has something to claim
        /// 
        /// I.e. a meter that we haven't claimed and is full
        /// </summary>
        /// <returns></returns>
        public bool GetHasSomethingToClaim()
        {
            // Recomputed on each call, so the cached field is always the result of the latest
            // scan.
            this.HasSomethingToClaim = false;

            //-Any one is enough
            for(int i = 0; i < this.dailyentries.Count; i++)
            {
                if (this.dailyentries[i].GetHasSomethingToClaim())
                {
                    this.HasSomethingToClaim = true;
                }
            }
            
            return HasSomethingToClaim;
        }


        /// <summary>
        /// Call this to check if we need a new daily
        /// and create a new one 
        /// </summary>
        public void CheckNewDaily(Player player)
        {
            //-Checks if we need one and also sets the time once its generated 
            if (this.dailycheckin.TryToCollect(Game1.timemanager, true, false))
            {
                //-Create a new list 
                this.dailyentries = new List<DailyEntry>();
                
                // Four entries; the constructor turns index 3 into CompleteAll and reads this list
                // for uniqueness, so add each entry before making the next.
                for(int i = 0; i < 4;i++)
                {
                    this.dailyentries.Add(new DailyEntry(this.dailyentries, player, i));
                }
            }

        }

        /// <summary>
        /// Check whether to show the daily progress for this run
        /// </summary>
        /// <returns></returns>
        public bool CheckShowDailyProgress()
        {
            // Always false, so callers never show the daily progress for a run.
            return false;
           
        }


        /// <summary>
        /// Called by staircase when we leave the room we finished LD in
        /// </summary>
        public void FinishedLootDungeon()
        {
            //-Scan dly entries for this one
            for(int i = 0; i < this.dailyentries.Count;i++)
            {
                // At most one entry matches, since the generator never repeats a challenge within
                // a day.
                if(this.dailyentries[i].thischallenge == DailyChallenge.LootDungeon)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(1);

                    if(bCompleted)
                    {
                        // HasMadeSomeProgress is set only when an entry reaches its target, not on
                        // every step.
                        this.HasMadeSomeProgress = true;
                    }
                }
            }
        }


        /// <summary>
        /// Call this when we beat a dungeon room 
        /// in survival mode
        /// </summary>
        public void BeatDungeonRoom()
        {

        }

        /// <summary>
        /// Call this when we beat a dungeon ( 5 rooms )
        /// </summary>
        public void BeatDungeon()
        {
            //-Scan dly entries for this one
            for (int i = 0; i < this.dailyentries.Count; i++)
            {
                if (this.dailyentries[i].thischallenge == DailyChallenge.BeatDungeons)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(1);

                    if (bCompleted)
                    {
                        this.HasMadeSomeProgress = true;
                    }
                }
            }
        }


        /// <summary>
        /// Called when we killed a monster 
        /// </summary>
        public void KilledAMonster()
        {
           

            //-Scan dly entries for this one
            for (int i = 0; i < this.dailyentries.Count; i++)
            {
                if (this.dailyentries[i].thischallenge == DailyChallenge.KillMonsters)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(PlayerLiveStats.monstersKilled);

                    if (bCompleted)
                    {
                        this.HasMadeSomeProgress = true;
                    }
                }
            }


            //-Important Step 
            PlayerLiveStats.monstersKilled = 0;
        }


        /// <summary>
        /// Call this when a player has captured monster
        /// </summary>
        public void CapturedAMonster()
        {

            //-Scan dly entries for this one
            for (int i = 0; i < this.dailyentries.Count; i++)
            {
                // Each handler below follows the same scan: find the entry for its challenge and
                // add one step.
                if (this.dailyentries[i].thischallenge == DailyChallenge.CaptureMonsters)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(1);

                    if (bCompleted)
                    {
                        this.HasMadeSomeProgress = true;
                    }
                }
            }

        }

        /// <summary>
        /// Call this when player has sent a tracker
        /// </summary>
        public void SentTracker()
        {
            //-Scan dly entries for this one
            for (int i = 0; i < this.dailyentries.Count; i++)
            {
                if (this.dailyentries[i].thischallenge == DailyChallenge.SendTracker)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(1);

                    if (bCompleted)
                    {
                        this.HasMadeSomeProgress = true;
                    }
                }
            }

        }

        /// <summary>
        /// Call this when a tracker battle has started
        /// </summary>
        public void StartedTrackingBattle()
        {
            //-Scan dly entries for this one
            for (int i = 0; i < this.dailyentries.Count; i++)
            {
                // BeatTracker gets its progress when a tracker battle starts, not when it is won.
                if (this.dailyentries[i].thischallenge == DailyChallenge.BeatTracker)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(1);

                    if (bCompleted)
                    {
                        this.HasMadeSomeProgress = true;
                    }
                }
            }

        }
        
        /// <summary>
        /// Call this when a common card pack has been drawn 
        /// </summary>
        public void DrawCommonCardPack()
        {
            //-Scan dly entries for this one
            for (int i = 0; i < this.dailyentries.Count; i++)
            {
                if (this.dailyentries[i].thischallenge == DailyChallenge.DrawCommonCardPack)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(1);

                    if (bCompleted)
                    {
                        this.HasMadeSomeProgress = true;
                    }
                }
            }
        }

        /// <summary>
        /// Call this when player has refreshed auction house
        /// </summary>
        public void RefreshAuctionHouse()
        {
            //-Scan dly entries for this one
            for (int i = 0; i < this.dailyentries.Count; i++)
            {
                if (this.dailyentries[i].thischallenge == DailyChallenge.RefreshAuctionHouse)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(1);

                    if (bCompleted)
                    {
                        this.HasMadeSomeProgress = true;
                    }
                }
            }
        }
        
        

        /// <summary>
        /// Call this when the player has finished a PVP battle
        /// </summary>
        public void FinihedPVPBattle()
        {
            for (int i = 0; i < this.dailyentries.Count; i++)
            {
                if (this.dailyentries[i].thischallenge == DailyChallenge.PlayPVP)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(1);

                    if (bCompleted)
                    {
                        this.HasMadeSomeProgress = true;
                    }
                }
            }
        }


        /// <summary>
        /// Call this when the player has won a PVP battle
        /// </summary>
        public void WinPVP()
        {
            for (int i = 0; i < this.dailyentries.Count; i++)
            {
                if (this.dailyentries[i].thischallenge == DailyChallenge.WinPVP)
                {
                    //-Update it
                    bool bCompleted = this.dailyentries[i].MadeProgress(1);

                    if (bCompleted)
                    {
                        this.HasMadeSomeProgress = true;
                    }
                }
            }
        }


        /// <summary>
        /// Save this DLY data entry
        /// </summary>
        /// <param name="writer"></param>
        public void SaveDLYData(Writer writer)
        {
            //-List of entries
            writer.WriteInt("g", this.dailyentries.Count);
            // Layout is the count, then each entry, then the check-in; the reader constructor
            // reads in this same order.
            for(int i = 0; i < this.dailyentries.Count; i++)
            {
                this.dailyentries[i].SaveDailyEntry(writer);
            }
            
            //-Daily check in 
            this.dailycheckin.SaveDailyCheckIn(writer);
        }

        /// <summary>
        /// Create a dly data entry
        /// from a reader
        /// </summary>
        /// <param name="reader"></param>
        public DLYData(Reader reader)
        {
            //-List of entries 
            this.dailyentries = new List<DailyEntry>();
            int count = 0;
            // The loaded count is used as is, so a save with other than four entries keeps that
            // many and CheckClaimAll will not update it.
            reader.ReadInt("g", ref count);
            for (int i = 0; i < count; i++)
            {
                this.dailyentries.Add(new DailyEntry(reader));
            }


            //-Daily check in 
            this.dailycheckin = new DailyCheckIn(reader, true);


        }
        
    }
}
