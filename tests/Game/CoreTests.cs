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

            Assert.Equal(2, loaded.TotalTimesAppLaunched);
            Assert.Equal(1, loaded.GetTotalUniqueDaysAppLaunchedOnAsInt());
        }

        [Fact]
        public void LanguageWithoutTextIsNotLocalizedSoTheGameFallsBackToEnglish()
        {
            Assert.True(LoadFontSet.CheckIfLanguageLocalized(Language.Korean));
            Assert.False(LoadFontSet.CheckIfLanguageLocalized(Language.Vietnamese));
        }
    }
}
