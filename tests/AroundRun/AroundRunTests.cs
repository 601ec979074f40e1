/*
 * Tests of the game's flow around a run: choosing a tower or a boss in level select, the tower
 * intro, the results after a won, lost or auto-played run, the reputation reveal, the demo end
 * screens and the reward screen. Each test builds a bare player from the game variables or starts
 * the game at the title, sets the run's state on the player by hand, then drives one manager's
 * update with fixed time steps and set taps or presses. It then checks the next game state the
 * manager names, or the state reached, and the player's stats. Both setup helpers clear the
 * pending next state, so any state seen later comes from the code under test.
 */
using DecksAndDungeons;
using DecksAndDungeons.Characters;
using DecksAndDungeons.DEMOComplete;
using DecksAndDungeons.DungeonGen.Styles;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.LevelSelect;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.ReputationMonsterReveal;
using DecksAndDungeons.Results;
using DecksAndDungeons.RewardScreen;
using DecksAndDungeons.TowerIntro;
using Xunit;
using static Tests.Online.ClanEventTests;

namespace Tests
{
    /// <summary>
    /// Every test here reads and writes Game1's static state, so the class joins the "Game"
    /// collection, which xUnit never runs in parallel with itself.
    /// </summary>
    [Collection("Game")]
    public class AroundRunTests
    {
        static Player NewPlayer()
        {
            Player[] players = null;
            // The players array starts null and InitializeGameVariables fills it through the ref.
            GameVariables.InitializeGameVariables(ref players);
            // Cleared so that GetNextGameState afterwards reports only what the test itself
            // caused.
            Game1.SetNextGameState(GAMESTATE.None);
            return players[0];
        }

        static Player StartAtTitle(out Game1 game)
        {
            // The state the start names is cleared for the same reason as in NewPlayer.
            game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Game1.SetNextGameState(GAMESTATE.None);
            return GameStart.PlayerOf(game);
        }

        /// <summary>The game's state manager moves to the set-up state and builds its screen.</summary>
        static void SwitchTo(Game1 game, GAMESTATE setUp)
        {
            Game1.SetNextGameState(setUp);
            // With the switch forced, the one frame that follows is expected to reach the running
            // state, as the results test checks for GameResults.
            Game1.ForceSwitchToNextGameState = true;
            game.RunOneFrame();
        }

        /// <summary>As at the end of a run: the tower's dungeon style is in use.</summary>
        static void EndRun(Player player, bool won)
        {
            TowerStyles.CreateDungeonStyles();
            // Styles are created first, since the lookup indexes towerstyles by the selected
            // dungeon.
            Dungenerator.thisdungeonstyle = TowerStyles.towerstyles[(int)GameFlags.SelectedDungeon].stylesets[0];
            player.livestats.SetXPeeForStam(player, Game1.Rnd);
            // The won flag is stored as it stands in livestats.v.
            player.livestats.v = won;
        }

        [Fact]
        public void TowerChosenInLevelSelectLeadsToTheRunSetUp()
        {
            Player player = NewPlayer();
            // Set beforehand so the assertion below shows that a normal start clears it.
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
        public void TheAutoPlayButtonOnTheLevelPanelPastTheLessonsTellsOfTheMissingTicket()
        {
            GameStart.ClearSaves();
            Player player = StartAtTitle(out Game1 game);
            GameStart.PassTheLessons();
            LevelSelectManager levels = new LevelSelectManager(player);
            // The first tower is picked on the first frame and its panel slides in.
            for (int i = 0; i < 80; i++)
                levels.UpdateLevelSelectManager(player, 0.05f);
            // No box is open before any tap.
            Assert.Null(Field(levels, "boxxx"));

            // The panel's auto-play button, 50 above its Play button.
            float upwards = GalvoVio.Galvovio.UltraWideSreenUpwardsMultiplier;
            // Play sits at (512 + 260, 768 - 68 * upwards + 30), and auto-play 50 * upwards above
            // it; with upwards 1 that is (772, 730) and (772, 680).
            player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(512 + 260, 768 - 68 * upwards + 30 - 50 * upwards);
            levels.UpdateLevelSelectManager(player, 0.05f);

            // With no ticket, the box that tells of it, with no button to auto-play.
            Assert.NotNull(Field(levels, "boxxx"));
            Assert.Null(Field(levels, "AUtoPlayYes"));
        }

        [Fact]
        public void TheBossPromptAfterAClosedAutoPlayPromptSpendsNoTicketsOnATapBelowIt()
        {
            GameStart.ClearSaves();
            Player player = StartAtTitle(out Game1 game);
            GameStart.PassTheLessons();
            // Five tickets, so a final count of 5 shows none were spent.
            player.stats.GiveAutoPlay(5);
            // Every tower is a level up and waits on its boss.
            foreach (var level in player.stats.reputationlevel)
                level.ForceSetNewValue(1);
            // Filling in place changes the player's stats only if the array returned is the one
            // they hold.
            System.Array.Fill((bool[])Field(player.stats, "ReadyForBoss"), true);
            LevelSelectManager levels = new LevelSelectManager(player);
            for (int i = 0; i < 80; i++)
                levels.UpdateLevelSelectManager(player, 0.05f);

            float upwards = GalvoVio.Galvovio.UltraWideSreenUpwardsMultiplier;
            var play = new Microsoft.Xna.Framework.Vector2(512 + 260, 768 - 68 * upwards + 30);
            // Where the auto-play prompt puts its all-tickets button.
            var below = new Microsoft.Xna.Framework.Vector2(512, 680);
            // The auto-play prompt, offering all tickets at once, closed by a tap beside its buttons.
            TapAndRun(player, levels, play - new Microsoft.Xna.Framework.Vector2(0, 50 * upwards));
            Assert.NotNull(Field(levels, "UseAllMercenaries"));
            // (100, 100) is away from the prompt's buttons.
            TapAndRun(player, levels, new Microsoft.Xna.Framework.Vector2(100, 100));
            Assert.Null(Field(levels, "boxxx"));

            // The boss prompt offers yes and no only.
            TapAndRun(player, levels, play);
            Assert.NotNull(Field(levels, "boxxx"));
            // A tap where the closed auto-play prompt had its all-tickets button must not reach it
            // now.
            TapAndRun(player, levels, below);

            Assert.Equal(5, player.stats.GetAutoPlay());
            // The run must not have been auto-played to its results.
            Assert.NotEqual(GAMESTATE.GameResultsSetUp, Game1.GetNextGameState());
        }

        /// <summary>One tap, then the screen runs on for 4 s with no tap.</summary>
        static void TapAndRun(Player player, LevelSelectManager levels, Microsoft.Xna.Framework.Vector2 tap)
        {
            player.player.touchinput.ReleaseTapArray[0] = tap;
            levels.UpdateLevelSelectManager(player, 0.05f);
            // Moved off screen so that the following frames see no tap.
            player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(-1000, -1000);
            for (int i = 0; i < 80; i++)
                levels.UpdateLevelSelectManager(player, 0.05f);
        }

        [Fact]
        public void LevelIsNotStartedWhileTheScreenIsFadingOut()
        {
            Player player = NewPlayer();
            // The fade is begun before the attempt; the assertion then expects no state to be
            // named.
            Game1.screenfade.BeginFade(true);

            LevelSelectManager.TryAndStartNormalLevel(player, false);

            Assert.Equal(GAMESTATE.None, Game1.GetNextGameState());
        }

        [Fact]
        public void TowerIntroCutSceneTappedThroughLeadsIntoTheRun()
        {
            Player player = StartAtTitle(out Game1 game);
            player.livestats.SetCutSceneData(CharacterType.OldAdventurer, "Go in.");

            TowerIntroManager intro = new TowerIntroManager(player);
            // Up to 200 frames of 0.05 s, 10 s in all; the loop ends as soon as the intro names a
            // state.
            for (int i = 0; i < 200 && Game1.GetNextGameState() == GAMESTATE.None; i++)
            {
                // A press only on every 20th frame, once a second, so each is a separate press and
                // not one held down.
                player.inputmap.PressedThisFrame[0] = i % 20 == 0;
                // The fade is stepped by hand alongside the intro on each frame.
                Game1.screenfade.UpdateScreenFade(0.05f);
                intro.UpdateTowerIntroManager(player, 0.05f);
            }

            Assert.Equal(GAMESTATE.GamePlaySetUp, Game1.GetNextGameState());
        }

        [Fact]
        public void ResultsOfAWonRunAddXPAndCoinsToThePlayer()
        {
            Player player = StartAtTitle(out Game1 game);
            EndRun(player, true);
            int level = player.stats.GetPlayerLevel();
            int xp = player.stats.GetXPProgress();
            int coins = player.stats.GetGC();

            SwitchTo(game, GAMESTATE.GameResultsSetUp);

            Assert.Equal(GAMESTATE.GameResults, Game1.gamestate);
            // The gain can show as a higher level or as more progress within the same level.
            Assert.True(player.stats.GetPlayerLevel() > level || player.stats.GetXPProgress() > xp);
            Assert.True(player.stats.GetGC() > coins);
        }

        [Fact]
        public void ABossWonPastTheLessonsPaysTheBossReward()
        {
            GameStart.ClearSaves();
            Player player = StartAtTitle(out Game1 game);
            GameStart.PassTheLessons();
            EndRun(player, true);
            // Set after EndRun, so the results treat the won run as a boss run.
            player.livestats.DoBoss = true;
            int gems = player.stats.GetPC();

            SwitchTo(game, GAMESTATE.GameResultsSetUp);

            // 100 shards, doubled for free as for a player of no more than 20 battles.
            Assert.Equal(gems + 200, player.stats.GetPC());
        }

        /// <summary>The results screen is tapped through until it names the next state.</summary>
        internal static void TapThroughResults(Player player, ResultsManager results)
        {
            // At most 1000 frames, so a screen that never names a state cannot hang the test.
            for (int i = 0; i < 1000 && Game1.GetNextGameState() == GAMESTATE.None; i++)
            {
                player.inputmap.PressedThisFrame[0] = i % 20 == 0;
                // Both input slots are pressed on the same frames.
                player.inputmap.PressedThisFrame[1] = i % 20 == 0;
                Game1.screenfade.UpdateScreenFade(0.05f);
                results.UpdateResultsManager(player, 0.05f);
            }
        }

        [Fact]
        public void LostRunIsCountedAndItsResultsTappedThroughReturnToTheTown()
        {
            Player player = StartAtTitle(out Game1 game);
            EndRun(player, false);
            int lost = player.stats.TotalBattlesLost;

            // The loss is already counted by the constructor, before any frame runs.
            ResultsManager results = new ResultsManager(player);
            Assert.Equal(lost + 1, player.stats.TotalBattlesLost);
            TapThroughResults(player, results);

            Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());
        }

        [Fact]
        public void AnAutoPlayedRunIsAlwaysAWin()
        {
            Player player = StartAtTitle(out Game1 game);
            EndRun(player, false);
            // Set after a lost EndRun; the assertions expect the results to turn it into a win
            // with no loss counted.
            player.livestats.AutoPlay = true;
            int lost = player.stats.TotalBattlesLost;

            SwitchTo(game, GAMESTATE.GameResultsSetUp);

            Assert.True(player.livestats.v);
            Assert.Equal(lost, player.stats.TotalBattlesLost);
        }

        [Fact]
        public void ReputationRevealWaitsASecondThenReturnsToTheTown()
        {
            Player player = StartAtTitle(out Game1 game);
            SwitchTo(game, GAMESTATE.ReputationNewMonsterSetup);
            Assert.Equal(GAMESTATE.ReputationNewMonster, Game1.gamestate);

            RepMonsterManager reveal = new RepMonsterManager(player);
            player.inputmap.PressedThisFrame[1] = true;
            // The press stays set across all three updates; after 0.5 s it is too early.
            reveal.UpdateRepMonsterManager(0.5f, player);
            Assert.Equal(GAMESTATE.None, Game1.GetNextGameState());
            reveal.UpdateRepMonsterManager(0.6f, player);
            // 0.5 + 0.6 = 1.1 s has now passed the second, and this update names the town.
            reveal.UpdateRepMonsterManager(0.016f, player);

            Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());
        }

        [Fact]
        public void DemoEndScreensConfirmedInTurnReturnToTheTown()
        {
            Player player = StartAtTitle(out Game1 game);
            player.livestats.inventory_CollectedThisRun = new TempInventory(player);
            SwitchTo(game, GAMESTATE.DemoOutroSetUp);
            Assert.Equal(GAMESTATE.DemoOutro, Game1.gamestate);

            DemoCompletionManager demo = new DemoCompletionManager(player);
            int frames = 0;
            for (; frames < 500 && Game1.GetNextGameState() == GAMESTATE.None; frames++)
            {
                // Both presses are held on every frame, so each screen is confirmed as soon as it
                // allows it.
                player.inputmap.PressedThisFrame[(int)ButtonPressed.CardCycle_Left] = true;
                player.inputmap.PressedThisFrame[1] = true;
                demo.UpdateDemoCompletionManager(0.1f, player);
            }

            Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());
            // Over 30 frames of 0.1 s, more than 3 s, shows the screens do not all close at once.
            Assert.True(frames > 30);
        }

        [Fact]
        public void RewardScreenShowsAnEventRewardOnce()
        {
            Player player = StartAtTitle(out Game1 game);
            player.livestats.EventRewardType = RewardType.Coin;
            // Evr is set to -10; the assertions expect it to be 0 and the type None after the
            // set-up state runs.
            player.livestats.Evr = -10;

            SwitchTo(game, GAMESTATE.RewardSetUp);

            Assert.Equal(GAMESTATE.Reward, Game1.gamestate);
            Assert.Equal(RewardType.None, player.livestats.EventRewardType);
            Assert.Equal(0, player.livestats.Evr);
        }

        [Fact]
        public void RewardScreenWithNoRewardGoesBackToTheTitle()
        {
            Player player = NewPlayer();
            // Only the constructor runs here, with no frame, from the state set by hand.
            Game1.gamestate = GAMESTATE.RewardSetUp;
            player.livestats.EventRewardType = RewardType.Coin;
            player.livestats.Evr = 10;

            new RewardScreenManager(player);

            Assert.Equal(GAMESTATE.TitleScreenSetUp, Game1.gamestate);
            // Evr is left as set.
            Assert.Equal(10, player.livestats.Evr);
        }
    }
}
