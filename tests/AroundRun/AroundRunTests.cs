using DecksAndDungeons;
using DecksAndDungeons.LevelSelect;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.RewardScreen;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using Xunit;

namespace Tests
{
    [Collection("Game")]
    public class AroundRunTests
    {
        static Player NewPlayer()
        {
            Player[] players = null;
            GameVariables.InitializeGameVariables(ref players);
            Game1.SetNextGameState(GAMESTATE.None);
            return players[0];
        }

        [Fact]
        public void TowerChosenInLevelSelectLeadsToTheRunSetUp()
        {
            Player player = NewPlayer();
            player.livestats.DoBoss = true;

            LevelSelectManager.TryAndStartNormalLevel(player, false);

            Assert.Equal(GAMESTATE.GamePlaySetUp, Game1.GetNextGameState());
            Assert.False(player.livestats.DoBoss);
        }

        [Fact]
        public void BossChosenInLevelSelectGoesThroughTheTowerIntro()
        {
            Player player = NewPlayer();

            LevelSelectManager.TryAndStartNormalLevel(player, true);

            Assert.Equal(GAMESTATE.TowerIntroSetUp, Game1.GetNextGameState());
            Assert.True(player.livestats.DoBoss);
            Assert.Equal(CutSceneLocation.BossZone, player.livestats.cutscenelocation);
        }

        [Fact]
        public void LevelIsNotStartedWhileTheScreenIsFadingOut()
        {
            Player player = NewPlayer();
            Game1.screenfade.BeginFade(true);

            LevelSelectManager.TryAndStartNormalLevel(player, false);

            Assert.Equal(GAMESTATE.None, Game1.GetNextGameState());
        }

        [Fact]
        public void RewardScreenWithNoRewardGoesBackToTheTitle()
        {
            Player player = NewPlayer();
            Game1.gamestate = GAMESTATE.RewardSetUp;
            player.livestats.EventRewardType = RewardType.Coin;
            player.livestats.Evr = 10;

            new RewardScreenManager(player);

            Assert.Equal(GAMESTATE.TitleScreenSetUp, Game1.gamestate);
            Assert.Equal(10, player.livestats.Evr);
        }
    }
}
