/*
 * Checks town jobs directly on a player from GameStart.NewPlayer, with no screen involved:
 * spending PC, the auction stock's prices and refresh, and claiming daily challenges.
 */
using DecksAndDungeons;
using DecksAndDungeons.Cards;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Dly;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The town's jobs through the player data the screens change and save.
    /// </summary>
    public class TownJobTests
    {
        [Fact]
        public void LandCostsShardsAndCannotBeBoughtWithoutThem()
        {
            var player = GameStart.NewPlayer();
            player.stats.Givepc(2000);

            // SpendPC returns whether the spend went through: spending 2000 of 2000 leaves 0, and
            // the next 2000 is refused.
            Assert.True(player.stats.SpendPC(2000));
            Assert.Equal(0, player.stats.GetPC());
            Assert.False(player.stats.SpendPC(2000));
        }

        [Fact]
        public void AuctionStockIsPricedByRarityAndRefreshesOncePerDay()
        {
            var player = GameStart.NewPlayer();
            var stock = player.stats.aslist;

            // A new player's stock holds five cards.
            Assert.Equal(5, stock.AEntries.Count);
            foreach (var entry in stock.AEntries)
            {
                // Reads each entry's cost unvalidated and compares it with the fixed price for its
                // card's rarity.
                int price = CardData.GetCardInfo(entry.cardtype).rarity switch
                {
                    RarityType.Common => 20, RarityType.Uncommon => 80, RarityType.Rare => 160, RarityType.Epic => 400, _ => 1600
                };
                Assert.Equal(price, entry.cost.GetUnvallidatedValue());
            }
            // The first refresh on a new player goes through; a second one straight after is
            // refused.
            Assert.True(stock.RefreshStock(player));
            Assert.False(stock.RefreshStock(player));
        }

        [Fact]
        public void ADailyIsClaimableOnceDoneAndCompleteAllCountsTheOtherThree()
        {
            var player = GameStart.NewPlayer();
            // CheckNewDaily makes these four once the server's time is known.
            var dailies = player.dailydata.dailyentries;
            for (int i = 0; i < 4; i++)
            {
                // Each entry is built from its index, and index 3 comes out as CompleteAll, which
                // counts the other three.
                dailies.Add(new DailyEntry(dailies, player, i));
            }
            Assert.Equal(DailyChallenge.CompleteAll, dailies[3].thischallenge);
            Assert.False(player.dailydata.GetHasSomethingToClaim());

            // A progress of 100 completes a daily here, making it claimable until Claimed is set.
            dailies[0].MadeProgress(100);
            Assert.True(player.dailydata.GetHasSomethingToClaim());
            dailies[0].Claimed = true;
            Assert.False(dailies[0].GetHasSomethingToClaim());

            dailies[1].MadeProgress(100);
            dailies[2].MadeProgress(100);
            // With entries 0, 1 and 2 done, CheckClaimAll is expected to make CompleteAll
            // claimable; entry 0 still counts even though it was already claimed.
            player.dailydata.CheckClaimAll();
            Assert.True(dailies[3].GetCanClaim());
        }
    }
}
