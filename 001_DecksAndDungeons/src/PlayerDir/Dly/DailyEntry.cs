namespace DecksAndDungeons.PlayerDir.Dly
{
    using System;
    using System.Collections.Generic;

    using GalvoVio;
    using Game1 = DecksAndDungeons.Game1;
    using GalvoVio.Localization;
    using GalvoVio.Objects;

    /// <summary>
    /// Data type for a daily entry
    /// </summary>
    internal class DailyEntry
    {
        /// <summary>
        /// This challenge type
        /// </summary>
        public DailyChallenge thischallenge;

        /// <summary>
        /// Progress on this challenge
        /// </summary>
        public NumberObfiscatorV1 progress;

        /// <summary>
        /// THe target we must reach to get the claim
        /// </summary>
        NumberObfiscatorV1 target;

        /// <summary>
        /// If the player has claimed it
        /// </summary>
        public bool Claimed;

        /// <summary>
        /// Create an empty dly entry, by player reader
        /// </summary>
        public DailyEntry()
        {
            // Both counters start at zero, so an entry made this way reads as claimable until a
            // reader or the generator sets the target.
            progress = new NumberObfiscatorV1();
            target = new NumberObfiscatorV1();
        }

        /// <summary>
        /// Get whether this dly entry
        /// can be claimed - enough progress has been made
        /// </summary>
        /// <returns></returns>
        public bool GetCanClaim()
        {
            // Progress and target are read with different first flags on SmartGetValue; keep each
            // pairing as it is used elsewhere in this class.
            int progress_ = progress.SmartGetValue(false, 0);
            int target_ = target.SmartGetValue(true, 0);

            // A target of zero or less makes the entry claimable at once, whatever the progress.
            if (progress_ >= target_)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get a claim string based on
        /// progress on this dly entry
        /// </summary>
        /// <param name="CanClaim"></param>
        /// <param name="_Claimed"></param>
        /// <returns></returns>
        public string GetClaimString(out bool CanClaim, out bool _Claimed)
        {
            _Claimed = this.Claimed;
            CanClaim = false;

            // A claimed entry shows its claimed text first and never reports CanClaim, even when
            // progress has reached the target.
            if (this.Claimed)
            {
                return Localization.GetText(670);
            }

            int progress_ = progress.SmartGetValue(false, 0);
            int target_ = target.SmartGetValue(true, 0);

            if (progress_ >= target_)
            {
                CanClaim = true;
                return Localization.GetText(471);
            }

            // Shown as a plain fraction while short of the target, for example "2/5" for
            // BeatDungeons after two wins.
            return progress_.ToString() + "/" + target_.ToString();

        }

        /// <summary>
        /// Get true if this daily has something
        /// 
        /// I.e. we haven't claimed it
        /// and it's ready to be claimed
        /// </summary>
        /// <returns></returns>
        public bool GetHasSomethingToClaim()
        {
            // Claimed comes first so an entry the player has collected stops showing as pending,
            // even though its progress stays at the target.
            if (this.Claimed)
            {
                return false;
            }

            int progress_ = progress.SmartGetValue(false, 0);
            int target_ = target.SmartGetValue(true, 0);

            if(progress_ >= target_)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Create a new dly entry based
        /// on the fact we are checking for a
        /// new daily challenge
        /// </summary>
        /// <param name="dailyentries"></param>
        public DailyEntry(List<DailyEntry> dailyentries, Player player, int Index)
        {
            bool ItIsUnique = false;


            //-Target NOT set 
            target = new NumberObfiscatorV1();


            // Rerolls until the challenge differs from every entry already in the list; the caller
            // passes the list it is still building, so the entries of one day never repeat.
            while (ItIsUnique == false)
            {

                // Without PVP the roll stops below PlayPVP, so this relies on PlayPVP sitting
                // after every non-PVP challenge in the enum.
                if (player.stats.PVPUnlocked() && DebugFlags.HasPVP)
                {
                    //-ALL POSSIBLE
                    this.thischallenge = (DailyChallenge)Game1.Rnd.Next(0, (int)DailyChallenge.Count);
                }
                else
                {
                    //-THIS ONE IS WHEN PVP IS NOT UNLOCKED 
                    this.thischallenge = (DailyChallenge)Game1.Rnd.Next(0, (int)DailyChallenge.PlayPVP);
                }

                //-Unique Default to true
                ItIsUnique = true;

                //-Set Unique False if it clashes 
                for (int i = 0; i < dailyentries.Count; i++)
                {
                    // The loop keeps scanning after a clash; one match is enough to force another
                    // roll.
                    if (dailyentries[i].thischallenge == this.thischallenge)
                    {
                        ItIsUnique = false;
                    }
                }
            }


            //-Final dly entry is NOT a Random roll it's a complete all 
            if (Index == 3)
            {
                // The fourth slot always becomes CompleteAll after the roll, so the unique check
                // never applies to it.
                this.thischallenge = DailyChallenge.CompleteAll;
            }



            //------- TARGET SET -------

            switch (this.thischallenge)
            {
                // Each target is how many events the challenge needs, for example five dungeon
                // wins or fifty kills.
                case DailyChallenge.BeatDungeons:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(5);
                        break;
                    }
                case DailyChallenge.BeatTracker:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(1);
                        break;
                    }
                case DailyChallenge.CaptureMonsters:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(2);
                        break;
                    }
                case DailyChallenge.DrawCommonCardPack:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(1);
                        break;
                    }
                case DailyChallenge.KillMonsters:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(50);
                        break;
                    }
                case DailyChallenge.LootDungeon:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(1);
                        break;
                    }
                case DailyChallenge.PlayPVP:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(5);
                        break;
                    }
                case DailyChallenge.WinPVP:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(1);
                        break;
                    }
                case DailyChallenge.SendTracker:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(1);
                        break;
                    }
                // CompleteAll needs three, one for each of the other three entries, which
                // DLYData.CheckClaimAll counts.
                case DailyChallenge.CompleteAll:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(3);
                        break;
                    }
                case DailyChallenge.RefreshAuctionHouse:
                    {
                        target = new NumberObfiscatorV1();
                        target.ForceSetNewValue(1);
                        break;
                    }
                // Any challenge added to the enum needs a case here, or generating a new day
                // throws.
                default:
                    {
                        //-SOMETHING WENT WRONG
                        throw new Exception("daily entry target not set for " + this.thischallenge.ToString());
                    }

            }

            //-Default progress 
            this.progress = new NumberObfiscatorV1();

        }

        /// <summary>
        /// Call this if we made progress 
        /// 
        /// Will update the progress and return true if we have finished 
        /// the daily
        /// </summary>
        /// <returns></returns>
        public bool MadeProgress(int Total=1)
        {
            //-If already claimed we skip as 
            //-CompleteAll can progress AFTER its been claimed due to Mult PD updates
            if (Claimed)
            {
                // Without this check, a claimed CompleteAll could be marked complete again when
                // progress is recounted.
                return false;
            }

            // Progress never goes past the target: an entry already at its target returns false,
            // so completion is reported only once.
            int currentprog = this.progress.SmartGetValue(false, 0);
            int totaltarget = this.target.SmartGetValue(true, 0);

            //-Dont need if > target for Complete All to work 
            if (currentprog < totaltarget)
            {
                // Total may be more than one, as kills are added as a batch; with target 50 and
                // progress 48, adding 5 stores 50 and returns true.
                currentprog += Total;

                if (currentprog < totaltarget)
                {
                    this.progress.ForceSetNewValue(currentprog);
                }
                else
                {
                    //-COmpleted - set to max
                    this.progress.ForceSetNewValue(totaltarget);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Save this daily entry
        /// </summary>
        /// <param name="writer"></param>
        public void SaveDailyEntry(Writer writer)
        {
            // The write order here (challenge, progress, target, claimed) must match the reader
            // constructor below.
            writer.WriteInt("g", (int)thischallenge);
            progress.SaveObfiscator(writer);
            this.target.SaveObfiscator(writer);
            writer.WriteBool("g", Claimed);
        }

        /// <summary>
        /// Load this daily entry
        /// </summary>
        /// <param name="reader"></param>
        public DailyEntry(Reader reader)
        {
            // An unknown saved number is cast to DailyChallenge without a range check.
            int _challenge = 0;
            reader.ReadInt("g", ref _challenge);
            thischallenge = (DailyChallenge)_challenge;

            progress = new NumberObfiscatorV1(reader);

            this.target = new NumberObfiscatorV1(reader);

            reader.ReadBool("g", ref Claimed);
        }
    }
}
