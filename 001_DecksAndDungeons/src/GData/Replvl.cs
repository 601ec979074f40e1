/*
 * Holds a reputation value per target level for each dungeon, read from the first column of
 * Rep.csv. LoadRplvl fills five tables, one per main dungeon, all with the same data stored as (v
 * − 2) × 2. GetRep undoes that with stored / 2 + 2, so it returns the CSV value unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.FileInOut;
using System;
using DecksAndDungeons.DungeonTiles;
namespace DecksAndDungeons.GData
{
    internal class Replvl
    {
        int[] LVLT1;
        int[] LVLT2;
        int[] LVLT3;
        int[] LVLT4;
        int[] LVLT5;
        public Replvl()
        {
            LoadRplvl();
        }
        public void LoadRplvl()
        {
            CSVFileReader reader = new CSVFileReader();
            reader.Read("Rep.csv");
            // One slot per data row, since the header row is skipped. A file with only a header
            // gives empty tables.
            LVLT1 = new int[reader.GetRowCount() -1];
            LVLT2 = new int[reader.GetRowCount() - 1];
            LVLT3 = new int[reader.GetRowCount() - 1];
            LVLT4 = new int[reader.GetRowCount() - 1];
            LVLT5 = new int[reader.GetRowCount() - 1];
            for (int i = 1; i < reader.GetRowCount(); i++)
            {
                // Example: a cell of 7 is stored as (7 − 2) × 2 = 10, and GetRep returns 10 / 2 +
                // 2 = 7. The product is always even, so the integer division loses nothing.
                LVLT1[i - 1] = (Convert.ToInt32(reader.GetCell(i, 0)));
                LVLT1[i - 1] -= 2;
                LVLT1[i - 1] *= 2;

                LVLT2[i - 1] = (Convert.ToInt32(reader.GetCell(i, 0)));
                LVLT2[i - 1] -= 2;
                LVLT2[i - 1] *= 2;

                LVLT3[i - 1] = (Convert.ToInt32(reader.GetCell(i, 0)));
                LVLT3[i - 1] -= 2;
                LVLT3[i - 1] *= 2;

                LVLT4[i - 1] = (Convert.ToInt32(reader.GetCell(i, 0)));
                LVLT4[i - 1] -= 2;
                LVLT4[i - 1] *= 2;

                LVLT5[i - 1] = (Convert.ToInt32(reader.GetCell(i, 0)));
                LVLT5[i - 1] -= 2;
                LVLT5[i - 1] *= 2;
            }

        }
        /// <summary>
        /// TargetLevel indexes data rows from zero, meaning file row TargetLevel + 1. Out of range,
        /// it throws IndexOutOfRangeException. The PVP tower reads the first dungeon's table, and
        /// any other dungeon throws.
        /// </summary>
        public int GetRep(int TargetLevel, DungeonName dungeon)
        {
            switch((int)dungeon)
            {
                case ((int)DungeonName._01_TheImpossibleTower):
                    return (LVLT1[TargetLevel] / 2) +2;
                case ((int)DungeonName._02_TheUnderGarden):
                    return (LVLT2[TargetLevel] / 2) +2;
                case ((int)DungeonName._03_TheFrozenCollapse):
                    return (LVLT3[TargetLevel] / 2) + 2;
                case ((int)DungeonName._04_AridTower):
                    return (LVLT4[TargetLevel] / 2) + 2;
                case ((int)DungeonName._05_TheTowerOfForesight):
                    return (LVLT5[TargetLevel] / 2) + 2;
                case ((int)DungeonName.PVP_TowerOfCourage):
                    return (LVLT1[TargetLevel] / 2) + 2;
                default:
                    throw new Exception("NO WAY");
            }
        }


    }
}
