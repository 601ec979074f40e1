/*
 * Builds a two-column table that pairs rank bands with reward icons from a list of reward
 * payloads. The constructor sorts the rewards by MinRank and moves a -1 catch-all entry to the
 * end. It then adds a header row and one row per reward holding the rank text, lays out the table,
 * and places a RewardRow of reward packages level with each row in the right-hand column. Update
 * and Draw pass through to the table and the rows. The rows are drawn with the table's drag offset
 * so they scroll along with it.
 */
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using Spring.UI;
using Spring.UI.Containers;
using System.Collections.Generic;


namespace DecksAndDungeons.Clan.Rewards
{
    class RewardDisplayTable 
    {
        LeaderboardTable table;
        Vector2 TopLeftPosition;
        List<RewardClaim.RewardRow> rewardRows;

        BlackOut blackOut;
        LerpHandler_Float lerper;

        //------------------------------------
        public RewardDisplayTable(Player player, List<Reward_Payload> rewards, Vector2 _TopLeftPosition, Spring.UI.Colour.TableColourData colourData = null, Vector3? selectedHighlightColor = null)
        {
            TopLeftPosition = _TopLeftPosition;

            // Column widths in percent: 25 for rank and 75 for reward, totalling 100.
            List<int> ColumnPercentages = new List<int>();
            ColumnPercentages.Add(25);
            ColumnPercentages.Add(75);

            table = new LeaderboardTable(ColumnPercentages, TopLeftPosition, 825, colourData, selectedHighlightColor == null ? Vector3.Zero : (Vector3)selectedHighlightColor, 60);
            //header
            List<Spring.UI.Cell.CellInfo> row = new List<Spring.UI.Cell.CellInfo>();
            rewardRows = new List<RewardClaim.RewardRow>();

            row.Add(new Spring.UI.Cell.CellInfo("Rank", TextJustification.Left));
            row.Add(new Spring.UI.Cell.CellInfo("Reward", TextJustification.Left));
            table.AddRow(row, "header", true);

            // Sorts the caller's list in place, so the list passed in ends up reordered.
            rewards.Sort((x, y) => x.MinRank.CompareTo(y.MinRank));

            // After the ascending sort a -1 entry comes first, so moving it to the end puts the
            // catch-all band last. rewards[0] is read unconditionally, so the list must hold at
            // least one reward.
            if (rewards[0].MinRank == -1)
            {
                Reward_Payload rp = rewards[0];
                rewards.RemoveAt(0);
                rewards.Add(rp);
            }

            for (int i = 0; i < rewards.Count; i++)
            {
                row.Clear();

                string rank;
                // Worked example: MinRanks 10, 50, 100, -1 give the rows "10", "11 - 50", "51 -
                // 100" and "Below 100". The catch-all row quotes the MinRank of the entry before
                // it.
                if (rewards[i].MinRank == -1)
                {
                    rank = "Below " + rewards[rewards.Count - 2].MinRank.ToString(); //second to last rew
                }
                else if (i > 0)
                {
                    rank = (rewards[i - 1].MinRank + 1).ToString() + " - " + rewards[i].MinRank.ToString();
                }
                else
                {
                    rank = rewards[i].MinRank.ToString();
                }
                row.Add(new Spring.UI.Cell.CellInfo(rank, TextJustification.Left));
                // The reward cell is left blank. The reward icons are drawn by the RewardRow
                // placed over it.
                row.Add(new Spring.UI.Cell.CellInfo("", TextJustification.Left));
                table.AddRow(row, i.ToString(), false);
            }

            // Layout must be done before GetRowPosition is read in the next loop.
            table.SetPositionsOnRotate();

            //add reward packages for each
            for (int i = 0; i < rewards.Count; i++)
            {
                Utils.cds cdss = new Utils.cds();
                List<IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage> entryrewards = cdss.cdsr(player, new BrasaVel.User.PromoCodes.PromoCode("RewardDisplay", rewards[i].Payload), true, true);

                // i + 1 skips the header row, so reward i lines up with table row i + 1.
                float height = table.displayContainer.GetRowPosition(i + 1) + TopLeftPosition.Y;
                float startX = 850;
                // Each reward row is placed at a fixed x of 850 and the y of its table row.
                RewardClaim.RewardRow rr = new RewardClaim.RewardRow(entryrewards, new Vector2(startX, height), false, 60, false);
                rewardRows.Add(rr);
            }

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0f, 3f);

            blackOut = new BlackOut(130);
            // The blackout is drawn over the table on the same sprite batch as the reward rows.
            blackOut.SetAlpha(false, 0.1f, 0, 1f);
        }

        //------------------------------------
        public void UpdateRewardDisplayTable(Player player, float DeltaTime)
        {
            table.UpdateLeaderboardTable(DeltaTime, player.player);

            for (int i = 0; i < rewardRows.Count; i++)
            {
                rewardRows[i].UpdateRewardRow();
            }


            lerper.UpdateLerpHandler(DeltaTime);
            blackOut.UpdateColours(DeltaTime);
        }

        //------------------------------------
        public void LerpOff()
        {
            lerper.SetLerp(false, 0, 1f, 3f);
        }

        //------------------------------------
        public void DrawRewardDisplayTable(Vector2 offset)
        {
            table.DrawLeaderboardTable(TopLeftPosition + offset, AssetContainer.pointspritebatch);

            for (int i = 0; i < rewardRows.Count; i++)
            {
                // Adds the table's drag offset so the icons scroll with the rows they sit beside.
                rewardRows[i].DrawRewardRow(offset + table.displayContainer.GetDragOffset(), AssetContainer.pointspritebatch03);
            }

            blackOut.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03);
        }

    }
}
