/*
 * Loads per-level XP targets from column 1 and HP values from column 2 of xpee.csv, skipping the
 * header row. Column 0 is never read.
 */
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System;
using Microsoft.Xna.Framework;
using GalvoVio.FileInOut;
using DecksAndDungeons;


namespace DecksAndDungeons.GData
{
    internal class xpee
    {
        int[] Exp;
        int[] hp;
        public xpee()
        {
            LoadXP();
        }
        public void LoadXP()
        {
            CSVFileReader reader = new CSVFileReader();
            reader.Read("xpee.csv");
            Exp = new int[reader.GetRowCount() - 1];
            hp = new int[reader.GetRowCount() - 1];
      
            for (int i = 1; i < reader.GetRowCount(); i++)
            {
                Exp[i - 1] = Convert.ToInt32(reader.GetCell(i, 1));
                hp[i - 1] = Convert.ToInt32(reader.GetCell(i, 2));

            }
            
        }

        /// <summary>
        /// Past the end of the table, it sets the flag and returns int.MaxValue as an unreachable
        /// target.
        /// </summary>
        public int GetTargetXP(int LVL, out bool tryingToGetTooHighLevel)
        {
            if(LVL < Exp.Length)
            {
                tryingToGetTooHighLevel = false;
                return Exp[LVL];
            }
            else
            {
                tryingToGetTooHighLevel = true;
                return int.MaxValue;
            }
        }

        /// <summary>
        /// Level 0 is fixed at 10 HP, and level N reads data row N. GetTargetXP instead uses LVL
        /// directly, so for LVL 1 it reads Exp[1] but this method reads hp[0].
        /// </summary>
        public int GetHPatThisLevel(int LVL)
        {
            if (LVL == 0)
                return 10;
            return hp[LVL - 1];
        }

    }
}
