/*
 * Shows the reward a daily challenge gives as an icon and an "x amount" label. The CompleteAll
 * challenge shows a Q shard with 25, and every other challenge shows a coin with 2000. It only
 * displays the reward; DailyPanel grants it.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.DailyEvent
{
    class RewardBox
    {
        Q_Shard shards;
        int Total;
        public RewardBox(PlayerDir.Dly.DailyChallenge dailychallenge)
        {
            // Only CompleteAll gets the Q reward type and 25; all other kinds fall to the coin and
            // 2000.
            if (dailychallenge == PlayerDir.Dly.DailyChallenge.CompleteAll)
            {
                shards = new Q_Shard(RewardType.Q, 3,true,false);
                Total = 25;
            }
            else
            {
                shards = new Q_Shard(RewardType.Coin, 3, true, false);
                Total = 2000;
            }
        }
        public void UpdateRewardBox()
        {

        }
        public void DrawRewardBox(Vector2 Offset)
        {
            // Offset is a value copy, so moving it 80 pixels right does not affect the caller.
            Offset.X += 80;
            shards.DrawQ_Shard(Offset, AssetContainer.pointspritebatch05, 0.5f, false);
            // The amount text sits 30 pixels right of the icon, raised by 10 scaled by the
            // ultra-wide multiplier.
            TextFunctions.DrawTextWithDropShadow("x " + Total.ToString(), 3, Offset + new Vector2(30,-10 * Galvovio.UltraWideSreenUpwardsMultiplier), Color.White, 1, AssetContainer.springFont, AssetContainer.pointspritebatch05);
        }
    }
}
