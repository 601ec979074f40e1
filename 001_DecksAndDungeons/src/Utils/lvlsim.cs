/*
 * Generates starting and final HP and damage figures for each monster type and writes them to
 * MonsterLevels.csv. DOLVLSim calls GetMonsterStats at level 100 and at level 0 for types 1 to
 * Count-1, keeps the level-0 values in StartHP and StartDamage, writes one row per type, and then
 * throws to stop.
 */
using System;
using System.IO;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GData;

namespace DecksAndDungeons.Utils
{
    class lvlsim
    {
        static internal void DOLVLSim()
        {
            MNSTLVL[] MNSS = new MNSTLVL[(int)CharacterType.Count];
            StreamWriter sr; 
            for (int i = 1; i < (int)CharacterType.Count; i++)
            {
                // Index 0 is skipped, so MNSS[0] stays null, and the writing loop also starts at
                // 1.
                MNSS[i] = GetMonsterStats((CharacterType)i, 100);
                MNSTLVL start = GetMonsterStats((CharacterType)i, 0);
                MNSS[i].StartHP = start.HP;
                MNSS[i].StartDamage = start.Damage;
            }

            using (FileStream fs =
                new FileStream("MonsterLevels.csv", FileMode.Create))
            using (sr = new StreamWriter(fs))
            {
                sr.WriteLine("MonsterID, StartingHP, StartingDamage, MaxHP, MaxDamage");
                for (int i = 1; i < MNSS.Length; i++)
                {
                    sr.WriteLine(
                        i.ToString() + ", " +
                        MNSS[i].StartHP.ToString() + ", " +
                        MNSS[i].StartDamage.ToString() + ", " +
                        MNSS[i].HP.ToString() + ", " +
                        MNSS[i].Damage.ToString() + ", "
                        );
                }
            }
            sr.Close();
            throw new Exception("DONE");
        }

        static internal MNSTLVL GetMonsterStats(CharacterType charactertype, int NewLevelCountFromZero)
        {
            // The HP share is CoreHP / (CoreHP + CoreDMG); a zero sum throws on the decimal
            // division.
            decimal COCoreLevelRatio = (decimal)EnmyDta.GetEnemy(charactertype).CoreHP;
            COCoreLevelRatio /= (decimal)(EnmyDta.GetEnemy(charactertype).CoreHP + EnmyDta.GetEnemy(charactertype).CoreDMG); 
            decimal MinDamage = 5;
            decimal MaxDamage = 500;
            decimal HPmin = 0.4m;
            MinDamage *= (1 + (decimal)EnmyDta.GetEnemy(charactertype).LevelMatch * 0.1m);
            HPmin = HPmin +(1-HPmin) * ((decimal)EnmyDta.GetEnemy(charactertype).LevelMatch * .01m);
            MaxDamage *= HPmin;


            MNSTLVL M = new MNSTLVL(charactertype); 
            // A stat budget is split by that share and runs from MinDamage at level 0 to MaxDamage
            // at level 100. With CoreHP 3, CoreDMG 1 and LevelMatch 10, the share is 0.75,
            // MinDamage is 10, HPmin is 0.46 and MaxDamage is 230, so HP runs from 7.5 to 172.5
            // and damage from 2.5 to 57.5; level 50 gives 90 HP and 30 damage.
            decimal HPSmin = (decimal)COCoreLevelRatio  * MinDamage;
            decimal Dmgmin = (decimal)(1 - COCoreLevelRatio) * MinDamage;

            decimal HPSMax = (decimal)COCoreLevelRatio * MaxDamage;
            decimal Dmgmax = (decimal)(1 - COCoreLevelRatio) * MaxDamage;


            M.Damage = (float)(Dmgmin + (Dmgmax - Dmgmin)*0.01m * NewLevelCountFromZero);
            M.HP = (float)(HPSmin + (HPSMax - HPSmin) * 0.01m * NewLevelCountFromZero);
            // Levels past 100 keep extrapolating, and each result is floored at 1.
            if (M.HP < 1)
                M.HP = 1;

            if (M.Damage < 1)
                M.Damage = 1;
            return M;
        }

    }

    /// <summary>
    /// Plain holder for one monster's stats; StartHP and StartDamage stay 0 unless DOLVLSim fills
    /// them.
    /// </summary>
    class MNSTLVL
    {
        public CharacterType monster;
        public float HP;
        public float Damage;
        public float StartHP;
        public float StartDamage; 
        public MNSTLVL(CharacterType _monster)
        {
            monster = _monster;
        }
    }
}
