/*
 * Answers whether an overworld tile lies on a road, using a table of Y tile indices for each X
 * column. The table is filled with fixed road shapes the first time IsThisOnAPath is called while
 * DebugFlags.IsUsingDirectControl is set. When that flag is clear, it returns false and builds
 * nothing. DrawPathCollision calls it only to get the table built, then lets each column draw
 * itself.
 */
using System;
using System.Linq;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.Overworld.RealTimeController.Path_Collision;

namespace DecksAndDungeons.Overworld.RealTimeController
{
    class PathCollision
    {
        /// <summary>
        /// Indexed by tile X; each entry's YLOCATIONS lists the road rows in that column. It is
        /// shared static state, built once and kept.
        /// </summary>
        static HashColumn[] Columns;

        /// <summary>
        /// Xlocation must be from 0 to one less than the map width, or the array index fails.
        /// Ylocation is not range-checked: a row that was never added just gives false.
        /// </summary>
        internal static bool IsThisOnAPath(int Xlocation, int Ylocation)
        {
            if (DebugFlags.IsUsingDirectControl)
            {

                // The table is built only once; later calls reuse it.
                if (Columns == null)
                {
                    // One column per tile across the map width. The highest index filled below is
                    // 35, so the map must be at least 36 tiles wide.
                    Columns = new HashColumn[TileMath.WidthAndHeight.X];

                    for (int i = 0; i < Columns.Length; i++)
                    {
                        Columns[i] = new HashColumn();
                    }

                    Columns[5].YLOCATIONS.Add(8);
                    Columns[5].YLOCATIONS.Add(9);
                    Columns[5].YLOCATIONS.Add(10);

                    Columns[6].YLOCATIONS.Add(8);
                    Columns[6].YLOCATIONS.Add(9);
                    Columns[6].YLOCATIONS.Add(10);
                    Columns[6].YLOCATIONS.Add(11);
                    Columns[6].YLOCATIONS.Add(13); // <- start of the backwards L on road

                    #region V
                    // Column 5, rows 13 to 18.
                    for (int i = 0; i < 6; i++)
                    {
                        Columns[5].YLOCATIONS.Add(13 + i);
                    }

                    // Columns 0 to 5 at rows 17 and 18, joining column 5's vertical run.
                    for (int i = 0; i < 6; i++)
                    {
                        Columns[0 + i].YLOCATIONS.Add(17);
                        Columns[0 + i].YLOCATIONS.Add(18);
                    }
                    #endregion

                    // Columns 7 and 8; rows 9 and 10 are left out.
                    for (int i = 0; i < 2; i++)
                    {
                        Columns[7 + i].YLOCATIONS.Add(8);
                        Columns[7 + i].YLOCATIONS.Add(11);
                        Columns[7 + i].YLOCATIONS.Add(12);
                        Columns[7 + i].YLOCATIONS.Add(13);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        Columns[9 + i].YLOCATIONS.Add(8);
                        Columns[9 + i].YLOCATIONS.Add(9);
                        Columns[9 + i].YLOCATIONS.Add(10);
                        Columns[9 + i].YLOCATIONS.Add(11);
                        Columns[9 + i].YLOCATIONS.Add(12);
                    }

                    #region H
                    // Row 12 for columns 11 to 35.
                    for (int i = 0; i < 25; i++)
                    {
                        Columns[11 + i].YLOCATIONS.Add(12);
                    }

                    // Row 11 for columns 30 to 35, widening the end of the row 12 road.
                    for (int i = 0; i < 6; i++)
                    {
                        Columns[30 + i].YLOCATIONS.Add(11);
                    }
                    #endregion

                    #region BIG V
                    // Columns 17 and 18, rows 13 to 32.
                    for (int i = 0; i < 20; i++)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            Columns[17 + j].YLOCATIONS.Add(13 + i);
                        }
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        Columns[19 + i].YLOCATIONS.Add(26);
                    }
                    #endregion

                    #region Diagonal road
                    // Row 25 for columns 21 to 33, with row 24 added in column 33.
                    for (int i = 0; i < 13; i++)
                    {
                        Columns[21 + i].YLOCATIONS.Add(25);
                    }

                    Columns[33].YLOCATIONS.Add(24);
                    #endregion

                    #region MONOLITH road
                    // Steps down to the right: column 28 rows 26 to 28, column 29 row 28, column
                    // 30 rows 28 to 31, then columns 31 to 33 rows 30 and 31.
                    for (int i = 0; i < 3; i++)
                    {
                        Columns[28].YLOCATIONS.Add(26+i);
                    }

                    Columns[29].YLOCATIONS.Add(28);

                    for (int i = 0; i < 4; i++)
                    {
                        Columns[30].YLOCATIONS.Add(28 + i);
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        Columns[31 + i].YLOCATIONS.Add(30);
                        Columns[31 + i].YLOCATIONS.Add(31);

                    }

                    // Columns 34 and 35 at rows 31 and 32 finish this road.
                    for (int i = 0; i < 2; i++)
                    {
                        Columns[34 + i].YLOCATIONS.Add(31);
                        Columns[34 + i].YLOCATIONS.Add(32);
                    }
                    #endregion

                    #region ENTRANCE
                    // Columns 0 to 2 at rows 39 and 40.
                    for (int i = 0; i < 3; i++)
                    {
                        Columns[0 + i].YLOCATIONS.Add(39);
                        Columns[0 + i].YLOCATIONS.Add(40);
                    }
                    #endregion
                }

                // For example, (20, 12) is true because row 12 was added for columns 11 to 35,
                // while (20, 13) is false.
                return Columns[Xlocation].YLOCATIONS.Contains(Ylocation);
            }
            return false;
        }

        internal static void DrawPathCollision()
        {
            // The result is discarded; the call is made so the table gets built before drawing.
            IsThisOnAPath(0, 0);

            for (int i = 0; i < Columns.Length; i++)
            {
                Columns[i].DrawColumn(i);
            }
        }
    }
}
