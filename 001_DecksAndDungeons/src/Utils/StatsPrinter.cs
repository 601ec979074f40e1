/*
 * Writes two CSV balance sheets. GetMoney fills a 150-entry gold table, one entry for each of 5
 * dungeons at each of 30 reputation levels, and writes it to GoldGet_.csv.
 * CreateBreedingCostSheets writes 99 costs for each character type from 1 to 150 and, only if
 * GetMoney ran first, adds the total, the gold and their ratio.
 */
using DecksAndDungeons;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.PlayerDir;
using System;
using System.IO;

namespace DecksAndDungeons.Utils
{
    class StatsPrinter
    {
        static int[] GOLD; 
        static internal void GetMoney(Player player)
        {
            // Turned off before this method overwrites the selected dungeon and the player's
            // reputation levels, which are left at the last values tried.
            DebugFlags.SaveGame = false;
            GOLD = new int[150];
            StreamWriter sr;
            using (sr = new StreamWriter("GoldGet_.csv"))
            {
                sr.WriteLine("DungeonName,Reputaton,COINS");
                int Refpot = 0;
                for (int i = 0; i < 5; i++)
                {
                    GameFlags.SelectedDungeon = (DungeonName)i;

                    for (int j = 0; j < 30; j++)
                    {
                        float Total = 0; 
                        player.stats.reputationlevel[(int)GameFlags.SelectedDungeon].ForceSetNewValue(j); 
                        string newline = ""; 
                        for (int k = 0; k < 10; k++)
                        {
                            // Each of the 10 random samples turns the GetXPFromKills value into
                            // gold as value*3+80, then closes a quarter of the gap to 500 or to
                            // 1000; a value of 100 gives 380, which becomes 410.
                            player.livestats.SetXPeeForStam(player,Game1.Rnd, 9);
                            int GoldWon = PlayerLiveStats.GetXPFromKills();
                            GoldWon *= 3;
                            GoldWon += 80;
                            if (GoldWon<500)
                                GoldWon += (500-GoldWon)/4; 
                            else if (GoldWon < 1000)
                                GoldWon += (1000 - GoldWon) / 4;
                            Total += (float)GoldWon;
                        }
                        // Multiplying by 0.1 gives the mean of the 10 samples, which is then
                        // doubled; Refpot equals i*30+j, so it fills slots 0 to 149.
                        Total *= 0.1f;
                        GOLD[Refpot] = (int)Math.Round(Total * 2f);
                        Refpot++;
                        newline = GameFlags.SelectedDungeon.ToString() + "," + j.ToString() + "," + (Math.Round(Total * 2f)).ToString();
                        sr.WriteLine(newline);
                    }
                }
                sr.Close();
            }

        }


            static internal void CreateBreedingCostSheets()
        {
            StreamWriter sr;
            using (sr = new StreamWriter("BreedingCost.csv"))
            {
                string Newline = "";
                int Currency = 0; 
                for (int i = 1; i < 151; i++)
                {
                    Newline = ((CharacterType)i).ToString() + ",";
                    int TotalCost = 0; 
                    for (int j = 0; j < 99; j++)
                    {
                        int Cost = ec.GetMECost((CharacterType)i, j + 1);
                        Newline += Cost.ToString() + ","; 
                        TotalCost += Cost; 
                    }
                    // Currency advances once per type, so types 1 to 150 line up with GOLD slots 0
                    // to 149; the last column is the total cost divided by the gold, truncated to
                    // an int.
                    if (GOLD!=null)
                    {
                        Newline += TotalCost.ToString() + ","; 
                        Newline += GOLD[Currency].ToString() + "," + ((int)((float)TotalCost / (float)GOLD[Currency])).ToString() + ",";
                        Currency++;
                    }
                    sr.WriteLine(Newline);
                }
                sr.Close();
            }
        }

    }


}
