/*
 * Checks the XP targets of xpee: level 1 needs more than level 0, and level 100 returns
 * int.MaxValue with the too-high flag set, so it can never be reached.
 */
using DecksAndDungeons.GData;
using Xunit;

namespace Tests
{
    public class TownDataTests
    {
        [Fact]
        public void XPTargetRisesWithLevelAndPastTheTableCannotBeReached()
        {
            var table = new xpee();

            Assert.True(table.GetTargetXP(1, out bool tooHighAtOne) > table.GetTargetXP(0, out bool tooHighAtZero));
            Assert.False(tooHighAtZero);
            Assert.Equal(int.MaxValue, table.GetTargetXP(100, out bool tooHigh));
            Assert.True(tooHigh);
        }
    }
}
