/*
 * Rolls the numbers for one capture attempt inside the constructor: a card-power roll against a
 * monster-power roll, and a health roll against a threshold taken from the victim's remaining
 * health. Each attempt increments the victim's attempt counter, which lifts the floor of later
 * rolls, and pity counters in PlayerDir.PlayerLiveStats can force a pass after repeated failures.
 * Adjustments run in a fixed order (power pity, CaptureBlock, weakened pity, tutorials), so later
 * steps overwrite earlier ones.
 */
using DecksAndDungeons.GamePlay.CaptureEvent;
using DecksAndDungeons.GamePlay.Characters.Hero;
using System;

namespace DecksAndDungeons.GamePlay.CaptureEvent
{
    class CaptureCalc
    {
        public int First_TotalMonsterPower;
        public int First_CardLevel;

        public int FirstMonsterResult;
        public int FirstCardPowerResult;

        public int Health;
        public int HealthResult;

        public int MaxValue;
        public float SecondSafety;
        public float FIRST_LuckBasePercentage;


        public CaptureCalc(CharacterStatus victim, int CatchCardLevel, bool CaptureBlock, DecksAndDungeons.Characters.CharacterType VictimMonster)
        {

            MaxValue = 25;

            // Integer division: MaxHealth 9 and MaxDamage 3 give 4 + 3 = 7, so the monster roll is
            // 1 to 7.
            int ShiftedVictimsTotalMonsterValue = victim.MaxHealth / 2 + victim.MaxDamage ;

            First_TotalMonsterPower = ShiftedVictimsTotalMonsterValue;
            First_CardLevel = CatchCardLevel;

            FirstMonsterResult = Game1.Rnd.Next(1, ShiftedVictimsTotalMonsterValue + 1);
            float ScaledCardLvl = CatchCardLevel;

            // Luck is 10% per earlier attempt, capped at 90%, and is read before the counter
            // increments, so the first attempt gets none. Card level 10 with luck 0.3 gives
            // ScaledCardLvl 3 and a card roll from 4 to 10.
            FIRST_LuckBasePercentage = victim.CatchAttemptsAginstThis* 0.1f;
            if (FIRST_LuckBasePercentage > 0.9f)
            {
                FIRST_LuckBasePercentage = 0.9f;
            }
            SecondSafety = FIRST_LuckBasePercentage;
            ScaledCardLvl *= FIRST_LuckBasePercentage;
            victim.CatchAttemptsAginstThis++;
            // When the lifted floor is not below the top of the range, as with card level 0, the
            // card level is used instead of a roll.
            if ((1 + (int)ScaledCardLvl) < CatchCardLevel + 1)
            {
                FirstCardPowerResult = Game1.Rnd.Next(1 + (int)ScaledCardLvl, CatchCardLevel + 1);
            }
            else
            {
                FirstCardPowerResult = CatchCardLevel;
            }

            MaxValue = Math.Max(CatchCardLevel, First_TotalMonsterPower);
            
            
            float HealthScale = (float)victim.Health / (float)victim.MaxHealth;

            // A victim with MaxHealth 1 and no weakness is scored at 95% health whatever its
            // current Health.
            if (victim.MaxHealth == 1 && victim.Weakened == 0)
            {
                HealthScale = 0.95f;
            }
            if (victim.Weakened > 0)
            {
                HealthScale *= 0.5f;
            }
            // The threshold the health roll must beat is 100 minus the missing percentage,
            // counting at least 5 as missing: 40% health gives 40, weakened gives 20, and full
            // health gives 95.
            Health = (int)((1 - HealthScale) * 100);

            if (Health < 5)
                Health = 5;
            Health = 100 - Health;
            // After the first attempt the health roll starts at luck × threshold and is retried
            // until it reaches the threshold, up to two rolls, or three once the incremented
            // counter exceeds 2. Luck 0.3 with threshold 40 rolls 12 to 99.
            if (SecondSafety > 0)
            {
                int Time = 1 ;
                if (victim.CatchAttemptsAginstThis > 2)
                {
                    Time = 2;
                }

                while (HealthResult < Health && Time > -1)
                {
                    float DoubleScaleHealth = SecondSafety * (float)Health;
                    HealthResult = Game1.Rnd.Next((int)DoubleScaleHealth, 100);
                    Time--;
                }
            }
            else
            {
                HealthResult = Game1.Rnd.Next(0, 100);
            }



            // Power pity applies only when the card level beats monster power but the card roll
            // lost. The third such failure has a 50% chance, and each later one is certain, to
            // re-roll the monster result below the card result and reset the counter.
            if (FirstCardPowerResult <= FirstMonsterResult)
            {
                if (First_TotalMonsterPower < First_CardLevel)
                {
                    PlayerDir.PlayerLiveStats.FailedP1 += 1;
                    if (PlayerDir.PlayerLiveStats.FailedP1 > 2)
                    {
                        if (PlayerDir.PlayerLiveStats.FailedP1 == 3)
                        {
                            if (Game1.Rnd.Next(0, 2) != 0)
                            {
                                if (FirstCardPowerResult > 1)
                                {
                                    FirstMonsterResult = Game1.Rnd.Next(1, FirstCardPowerResult);
                                    PlayerDir.PlayerLiveStats.FailedP1 = 0;
                                }
                            }
                            

                        }
                        else// 4+
                        {
                            if (FirstCardPowerResult > 1)
                            {
                                FirstMonsterResult = Game1.Rnd.Next(1, FirstCardPowerResult);
                                PlayerDir.PlayerLiveStats.FailedP1 = 0;
                            }

                        }
                        

                    }
                }
            }
            // At 100 the card result would have to exceed 100 to pass.
            if (CaptureBlock == true)
            {
                //Auto Fail
                HealthResult = 0;
                FirstMonsterResult = 100;
            }
            // When a weakened victim passes the power check but misses the health threshold, the
            // miss is counted; the fifth one without a reset re-rolls the health result above the
            // threshold, for example 41 to 99 for threshold 40.
            if (victim.Weakened > 0)
            {
                if (FirstCardPowerResult > FirstMonsterResult)
                {
                    if (HealthResult < Health)
                    {
                        PlayerDir.PlayerLiveStats.FailedWeakens += 1;
                        if (PlayerDir.PlayerLiveStats.FailedWeakens > 4)
                        {
                            if (HealthResult < 99)
                            {
                                PlayerDir.PlayerLiveStats.FailedWeakens = 0;
                                HealthResult = Game1.Rnd.Next(Health + 1, 100);
                            }
                        }
                    }
                    else
                    {
                        PlayerDir.PlayerLiveStats.FailedWeakens = 0;
                    }
                }
            }


            // These tutorials force the power check to pass and put the health result halfway
            // above the threshold: threshold 40 gives 40 + 30 + 1 = 71.
            if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New || TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                if (FirstMonsterResult >= FirstCardPowerResult)
                {
                    if (FirstCardPowerResult > 1)
                    {
                        FirstMonsterResult = FirstCardPowerResult - 1;
                    }
                    else
                    {
                        FirstMonsterResult = 1;
                        FirstCardPowerResult = CatchCardLevel - 1;
                    }
                }

                if (HealthResult <= Health)
                {
                    HealthResult = Health + (100 - Health) / 2 + 1;
                }
            }

            if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
            {
                if (HealthResult > Health)
                {
                    //Avoid an Instant Catch, just make things catchable via weakening.
                    HealthResult = Health / 2;
                }
            }
        }
    }
}
