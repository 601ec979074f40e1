/*
 * Checks that player behaviour and stats survive a save, through a writer's prepared string read
 * back into a Reader without a file. It also checks gold spending and which languages count as
 * localized.
 */
using DecksAndDungeons.Font;
using DecksAndDungeons.PlayerDir;
using GalvoVio;
using GalvoVio.Localization;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        [Fact]
        public void SavedPlayerBehaviourLoadsBackAsOneMoreAppStart()
        {
            var behaviour = new PlayerBehaviour();
            var writer = new Writer("PlayerBehaviourTest.dat", false);
            behaviour.SavePlayerbehaviour(writer);
            var reader = new Reader();
            reader.FromString(writer.PrepareAndGetDataToWrite());

            var loaded = new PlayerBehaviour(reader);

            // A new behaviour counts one launch, and loading it counts one more, so the result is
            // 2.
            Assert.Equal(2, loaded.TotalTimesAppLaunched);
            // Both launches fall on the same day, so they add up to one unique day.
            Assert.Equal(1, loaded.GetTotalUniqueDaysAppLaunchedOnAsInt());
        }

        [Fact]
        public void GoldIsSpentOnlyWhenThereIsEnoughAndKeepsItsValueThroughASave()
        {
            var stats = new PStats();
            int start = stats.GetGC();
            stats.Givegc(30);
            // The balance is start + 30, so asking for start + 50 is refused and nothing is taken.
            Assert.False(stats.SpendGC(start + 50));
            Assert.True(stats.SpendGC(20));
            var writer = new Writer("StatsTest.dat", false);
            stats.SavePlayerStats(writer);
            var reader = new Reader();
            reader.FromString(writer.PrepareAndGetDataToWrite());

            // Spending 20 of start + 30 leaves start + 10, and that must survive the save and the
            // load.
            Assert.Equal(start + 10, new PStats(reader, DecksAndDungeons.Game1.VersionNumber).GetGC());
        }

        [Fact]
        public void LanguageWithoutTextIsNotLocalizedSoTheGameFallsBackToEnglish()
        {
            Assert.True(LoadFontSet.CheckIfLanguageLocalized(Language.Korean));
            Assert.False(LoadFontSet.CheckIfLanguageLocalized(Language.Vietnamese));
        }
    }
}
