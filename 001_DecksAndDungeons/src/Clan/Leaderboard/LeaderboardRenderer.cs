/*
 * Builds a three-column leaderboard table of rank, score and name once, in the constructor. After
 * that it only forwards update and draw calls to the table. Each entry becomes a row keyed by its
 * index, and any row whose ID matches the player's entry is highlighted. If no entry matches, an
 * extra highlighted row is appended for the player.
 */
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI;
using Spring.UI.Cell;
using Spring.UI.Colour;
using Spring.UI.Containers;
using System.Collections.Generic;

namespace DecksAndDungeons.Clan.Leaderboard
{
    class LeaderboardRenderer
    {
        LeaderboardTable leaderboardTable;
        Vector2 TopLeftPosition;
        public LeaderboardRenderer(List<Leaderboard_Entry> _leaderboardEntries, Leaderboard_Entry _userEntry, Vector2 _TopLeftPosition, TableColourData colourData = null, Vector3? selectedHighlightColor = null)
        {

            TopLeftPosition = _TopLeftPosition;
            // When no highlight colour is passed, Vector3.Zero is used.
            leaderboardTable = new LeaderboardTable(new List<int>() { 10,10,50 }, _TopLeftPosition, 825, colourData, selectedHighlightColor ?? Vector3.Zero, 40);



            List<CellInfo> celleys = new List<CellInfo>();

            celleys.Add(new CellInfo("Rank", TextJustification.Left));
            celleys.Add(new CellInfo("Score", TextJustification.Left));
            celleys.Add(new CellInfo("Name", TextJustification.Centre));

            // The header row is added first, so it sits above every entry row.
            leaderboardTable.AddRow(celleys, "header", true);

            bool userEntryInLeaderboard = false;

            for (int i = 0; i < _leaderboardEntries.Count; i++)
            {
                bool selected = false;
                celleys.Clear();

                // Matching is done by ID. If several entries share the player's ID, each of them
                // is highlighted.
                if (_leaderboardEntries[i].ID == _userEntry.ID)
                {
                    userEntryInLeaderboard = true;
                    selected = true;
                }

                celleys.Add(new CellInfo(_leaderboardEntries[i].Rank.ToString(), TextJustification.Left));
                celleys.Add(new CellInfo(_leaderboardEntries[i].Score.ToString(), TextJustification.Left));
                celleys.Add(new CellInfo(_leaderboardEntries[i].Name, TextJustification.Centre));
                leaderboardTable.AddRow(celleys, i.ToString(), false, selected);
            }

            // This row is added only when no listed entry matched, so the player always sees their
            // own standing below the top list.
            if (!userEntryInLeaderboard) //add the user someone outside
            {

                celleys.Clear();
                string strRank = _userEntry.Rank.ToString();
                // A rank of -1 means the player has no place on the board, so a dash is shown; for
                // example, a rank of 57 shows as "57".
                if (_userEntry.Rank == -1)
                {
                    strRank = "-";
                }
                celleys.Add(new CellInfo(strRank, TextJustification.Left));
                celleys.Add(new CellInfo(_userEntry.Score.ToString(), TextJustification.Left));
                celleys.Add(new CellInfo(_userEntry.Name, TextJustification.Centre));
                // The key continues the index sequence: with 10 entries keyed 0 to 9, this row
                // gets key 10.
                leaderboardTable.AddRow(celleys, _leaderboardEntries.Count.ToString(), false, true);
            }


            leaderboardTable.SetPositionsOnRotate();

        }





        public void UpdateLeaderboardRenderer(Player player, float DeltaTime)
        {
            leaderboardTable.UpdateLeaderboardTable(DeltaTime, player.player);
        }


        public void DrawLeaderboardRenderer(Vector2 offset, SpriteBatch spritebatch)
        {
            leaderboardTable.DrawLeaderboardTable(TopLeftPosition + offset, spritebatch);
        }

    }
}
