/*
 * Tracks a fifteen-step reward track, where each RewardPair holds a kill target, its progress, and
 * a free and a premium package. Kills reported through KilledSomeMonsters fill the first
 * incomplete entry and carry any excess forward. CanGet and Claim then mark a free or premium
 * package as taken, with premium claims needing GetPee to be true after DoPee. Targets and
 * packages are rebuilt by Create on every construction, so saving and loading carry only progress,
 * claim flags, ISPEE, PassIndex, challengetype and Seed, in one order both sides share.
 */
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Objects;
using System;
using System.Text;

namespace DecksAndDungeons.PlayerDir.BP
{
    // BPass is an abstraction layer built on top of a rewards pair class.
    internal class BPass
    {

        /// <summary>
        /// Always 15 entries, made by Create; the Index arguments of GetString, Claim, CanGet,
        /// GetPercentage and GetEntry index it directly, so callers must pass 0 to 14.
        /// </summary>
        RewardPair[] rewards;


        /// <summary>
        /// Drawn fresh in Create, then overwritten by the saved value when loading; inside this
        /// class it is only set, saved and loaded.
        /// </summary>
        public int Seed;

        /// <summary>
        /// Starts as "Gn"; DoPee switches it to "&amp;*#", GetPee tests for that value, and it is
        /// saved and loaded as a plain string.
        /// </summary>
        private string ISPEE = "Gn";

        public int PassIndex;

        public ChallangeType challengetype;
        /// <summary>
        /// Create reads the PassIndex field, not this parameter, and the field is still 0 here, so
        /// the pass-0 layout is built.
        /// </summary>
        public BPass(int PassIndex)
        {
            Create();
        }
        /// <summary>
        /// Changes ISPEE only from its starting value, so repeated calls leave it as it is.
        /// </summary>
        public void DoPee()
        {
            if (ISPEE == "Gn")
            {
                ISPEE = "&*#";
            }
        }
        /// <summary>
        /// Builds the pass-0 table, with per-entry targets rising from 50 to 250 kills. Because
        /// excess kills carry on to the next entry, clearing all fifteen takes 2775 kills in total.
        /// Any other PassIndex throws.
        /// </summary>
        private void Create()
        {
            Seed = Game1.Rnd.Next(0, 10000);
            rewards = new RewardPair[15];
            if (PassIndex == 0)
            {
                challengetype = ChallangeType.KillEnemies;
                rewards[0] = new RewardPair(50);
                rewards[1] = new RewardPair(75);
                rewards[2] = new RewardPair(100);
                rewards[3] = new RewardPair(125);
                rewards[4] = new RewardPair(150);
                rewards[5] = new RewardPair(175);
                rewards[6] = new RewardPair(175);
                rewards[7] = new RewardPair(200);
                rewards[8] = new RewardPair(225);
                rewards[9] = new RewardPair(250);
                rewards[10] = new RewardPair(250);
                rewards[11] = new RewardPair(250);
                rewards[12] = new RewardPair(250);
                rewards[13] = new RewardPair(250);
                rewards[14] = new RewardPair(250);


                // Free-track packages, each a RewardType with a number; these are claimed through
                // Claim with Premium false.
                rewards[0].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, 300);
                rewards[1].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Pill, 1);
                rewards[2].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, 600);
                rewards[3].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, 1200);
                rewards[4].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 20);
                rewards[5].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, 1500);
                rewards[6].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Merc, 3);
                rewards[7].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, 2000);
                rewards[8].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Merc, 5);
                rewards[9].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 40);
                rewards[10].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Pill, 1);
                rewards[11].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, 3000);
                rewards[12].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, 5000);
                rewards[13].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Merc, 5);
                rewards[14].f = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.PremiumDraw, 1);


                // Premium-track packages for the same fifteen entries, paid out only through Claim
                // with Premium true once GetPee holds.
                rewards[0].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 300);
                rewards[1].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Pill, 3);
                rewards[2].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Merc, 5);
                rewards[3].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 600);
                rewards[4].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.RareCard, 1);
                rewards[5].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 1200);
                rewards[6].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Pill, 4);
                rewards[7].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Merc, 10);
                rewards[8].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 1500);
                rewards[9].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.EpicCard, 1);
                rewards[10].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 1750);
                rewards[11].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Pill, 5);
                rewards[12].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Merc, 20);
                rewards[13].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, 2000);
                rewards[14].p = new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.PremiumDraw, 2);
            }
            else throw new Exception("THIS IS WHERE YOU WOULD DECLARE A DIFFERENT TYPE OF PASS");
        }

        /// <summary>
        /// Create runs first, while PassIndex is still 0, so targets and packages come from code.
        /// Only the saved progress and claim flags are then read over the new entries.
        /// </summary>
        public BPass(Reader reader)
        {
            Create();
            int fartlocation03 = 0;
            // Read order must match SaveBPass: challenge type, PassIndex, ISPEE, entry count, each
            // entry, then Seed.
            reader.ReadInt("b", ref fartlocation03); challengetype = (ChallangeType)fartlocation03;
            reader.ReadInt("b", ref PassIndex);
            reader.ReadString("b", ref ISPEE);
            int count = 0;

            // The saved count drives the loop and fills the entries Create already made, so it
            // must not exceed 15.
            reader.ReadInt("b", ref count);
            for (int i = 0; i < count; i++)
            {
                rewards[i].LoadRewardStatus(reader);
            }

            reader.ReadInt("b", ref Seed);
        }

        /// <summary>Returns the furst incomplete entry until all entries are comppleted</summary>
        public int GetActiveIndex()
        {
            // Returns the first entry not yet complete; with entries 0 and 1 complete and entry 2
            // at 40 of 100, the result is 2.
            for (int i = 0; i < rewards.Length; i++)
            {
                if (!rewards[i].Complete())
                {
                    return i;
                }
            }

            // Reached once every entry reports complete, in which case the last index, 14, is
            // returned.
            if (rewards[rewards.Length - 1].Complete())
            {
                return rewards.Length - 1;
            }
            else return -1;
        }
        public string GetString(int Index, bool IsCurrentChallenge)
        {
            return rewards[Index].GetString( IsCurrentChallenge);
        }
        /// <summary>
        /// Succeeds only when CanGet allows it, and for premium also only when GetPee is true; on
        /// success it sets the matching claim flag, so a second call for the same track returns
        /// false.
        /// </summary>
        public bool Claim(bool Premium, int Index)
        {
            if (CanGet(Index, Premium))
            {
                if (Premium)
                {
                    if (GetPee())
                    {
                        rewards[Index].CLaimeP = true;
                        return true;
                    }
                }
                else
                {
                    rewards[Index].ClaimedF = true;
                    return true;
                }
            }

            return false;
        }
        public float GetPercentage(int Index)
        {
            return rewards[Index].GetPercentage();
        }

        /// <summary> 
        /// Get the overall status of the Battle Pass
        /// </summary>
        public void GetStatus(out bool AllComplete, out bool HasPurchasedThisPass, out bool HasCollectedAllFree, out bool HasCollectedAllPremium)
        {

            // Each flag starts true, and any single entry can clear it; AllComplete uses the
            // Complete(true) form.
            AllComplete = true;
            HasPurchasedThisPass = GetPee();
            HasCollectedAllFree = true;
            HasCollectedAllPremium = true;
            for (int i = 0; i < rewards.Length; i++)
            {

                if (rewards[i].ClaimedF == false) HasCollectedAllFree = false;
                if (rewards[i].CLaimeP == false) HasCollectedAllPremium = false;
                if (rewards[i].Complete(true) == false) AllComplete = false;

            }

        }
        /// <summary>
        /// True when the entry has reached its target and the requested track, free or premium, has
        /// not been claimed yet.
        /// </summary>
        public bool CanGet(int Index, bool Premium)
        {
            if (rewards[Index].Complete())
            {
                if (!Premium)
                {
                    if (!rewards[Index].ClaimedF)
                    {
                        return true;
                    }
                }
                else
                {
                    if (!rewards[Index].CLaimeP)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>Adds the killed monsters to the incomplete entries; whatever overflows
        /// one entry's target is carried on to the next entry.</summary>
        public bool KilledSomeMonsters(int TotalKilled)
        {
            // The |= keeps the result true once any entry reports an overflow.
            bool HasEditedPass = false;
            for (int i = 0; i < rewards.Length; i++)
            {
                if (!rewards[i].Complete())
                {
                    // TotalKilled is passed by ref, so what one entry hands back feeds the next.
                    // With entry 0 at 40 of 50 and 25 kills, entry 0 ends at 50 and returns true,
                    // and the remaining 15 go into entry 1.
                    HasEditedPass |= rewards[i].ChecknewMonstersKilled( ref TotalKilled);
                }

            }

            return HasEditedPass;

        }

        /// <summary>Returns the entry at the given index</summary>
        public RewardPair GetEntry(int Index)
        {
            return rewards[Index];

        }


        public bool GetPee()
        {
            return ISPEE == "&*#";
        }

        /// <summary>
        /// Writes the fields in the order the reader constructor expects; only progress and claim
        /// flags are stored per entry.
        /// </summary>
        public void SaveBPass(Writer writer)
        {

            writer.WriteInt("b", (int)challengetype);
            writer.WriteInt("b", PassIndex);
            writer.WriteString("b", ISPEE);
            // Writes 15, which the reader uses as its loop count.
            writer.WriteInt("b", rewards.Length);
            for (int i = 0; i < rewards.Length; i++)
            {
                rewards[i].SaveRewardStatus(writer);
            }



            writer.WriteInt("b", Seed);
        }
    }
    /// <summary>
    /// One step of the pass, holding a kill target, its progress, the free package f, the premium
    /// package p and a claim flag for each. Only progress and the two flags are saved; the target
    /// and packages come from BPass.Create.
    /// </summary>
    internal class RewardPair
    {
        public IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage f;
        public IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage p;

        public  ChallengeType challengetype;
        public NumberObfiscatorV1 __Target;
        public NumberObfiscatorV1 TotalProgress;
        public bool ClaimedF;
        public bool CLaimeP;

        bool P;
        /// <summary>
        /// Progress starts as a fresh NumberObfiscatorV1, and the target is forced to _Target.
        /// </summary>
        public RewardPair(int _Target)
        { TotalProgress = new NumberObfiscatorV1(); 
            __Target = new NumberObfiscatorV1(); __Target.ForceSetNewValue(_Target); }



        public string GetString( bool IsCurrentChallenge)
        {
            int Number = TotalProgress.GetUnvallidatedValue();
            int numbera = __Target.GetUnvallidatedValue();
            // Clamps only the displayed progress, so 65 kills against a target of 50 shows 50/50.
            if (Number > numbera) Number = numbera;

            // Complete entries and the current entry show progress as "n/target" after texts 670
            // and 671; any other entry shows only its target through format text 936.
            if(Complete(true))
            {
                return Localization.GetText( 670) + " " + Number.ToString() + "/" + numbera.ToString(); ;
            }
            else
                if(IsCurrentChallenge)
            {
                return Localization.GetText( 671) + " " + Number.ToString() + "/" + numbera.ToString(); ;
            }
            else
            {
                return string.Format(Localization.GetText( 936), __Target.GetUnvallidatedValue());
            }
        }

        public float GetPercentage()
        {
            // Clamped to the 0 to 1 range, so 30 of 50 gives 0.6, reaching or passing the target
            // gives 1, and zero or less gives 0.
            int Number = TotalProgress.SmartGetValue(true);

            if (Number >= __Target.GetUnvallidatedValue())
            {
                return 1;
            }
            else if (Number > 0)
            {
                return (float)Number / (float)__Target.GetUnvallidatedValue();
            }
            else return 0;
        }

        /// <summary>Returns true if the progress went past the target; the monsters
        /// left over are handed back in MonstersKilled</summary>
        public bool ChecknewMonstersKilled(ref int MonstersKilled)
        {
            // Adds every kill to this entry and zeroes the count. If progress then passes the
            // target, the excess is handed back and progress is set to the target. Target 50,
            // progress 40 and 25 kills gives progress 50, hands back 15 and returns true.
            if (MonstersKilled > 0)
            {
                if (TotalProgress.GetUnvallidatedValue() < __Target.GetUnvallidatedValue())

                {
                    TotalProgress.SmartAddValue_MinimumThreshold(false, MonstersKilled, 0);
                    // The count is zeroed before the overflow check, so without an overflow all
                    // kills stay in this entry and nothing reaches later ones.
                    MonstersKilled = 0;


                    // Landing exactly on the target is not an overflow, so it returns false even
                    // though the entry is now complete.
                    if (TotalProgress.GetUnvallidatedValue() > __Target.SmartGetValue(false, 99999))
                    {

                        int num = __Target.SmartGetValue(false, 99999);
                        // The excess is handed back only when this read gives less than 99999;
                        // otherwise progress stays above target and the method returns false.
                        if (num < 99999)
                        {
                            MonstersKilled += TotalProgress.GetUnvallidatedValue() - num;
                            TotalProgress.ForceSetNewValue(num);
                            return true;
                        }

                    }
                }
            }
            return false;
        }




        /// <summary>
        /// Complete when progress is at least the target; QuickGet is passed to both reads.
        /// </summary>
        public bool Complete(bool QuickGet = false)
        {
            if (TotalProgress.SmartGetValue(QuickGet) >= __Target.SmartGetValue(QuickGet, 9999))
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// Reads progress, then CLaimeP, then ClaimedF, mirroring SaveRewardStatus; swapping the
        /// two reads would swap the claim flags.
        /// </summary>
        public void LoadRewardStatus(Reader reader)
        {
            TotalProgress = new NumberObfiscatorV1(reader);
            reader.ReadBool("b", ref CLaimeP);
            reader.ReadBool("b", ref ClaimedF);
        }

        public void SaveRewardStatus(Writer writer)
        {
            TotalProgress.SaveObfiscator(writer);
            writer.WriteBool("b", CLaimeP);
            writer.WriteBool("b", ClaimedF);
        }
    }
}
