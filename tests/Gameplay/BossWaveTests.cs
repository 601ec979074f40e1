/*
 * Builds a boss floor's wave for a player made by GameVariables, with no game running, and checks
 * its size, that every entry is filled and how strong its first enemy is.
 */
using System;
using System.Collections.Generic;
using DecksAndDungeons;
using DecksAndDungeons.GamePlay.Characters.Enemies;
using DecksAndDungeons.GData;
using DecksAndDungeons.PlayerDir;
using Xunit;

namespace Tests
{
    [Collection("Game")]
    public class BossWaveTests
    {
        [Fact]
        public void BossFloorWaveHoldsSixGuardiansFromTheEnemyTable()
        {
            Player[] players = null;
            // InitializeGameVariables fills the array that is passed by ref; its first player is
            // used.
            GameVariables.InitializeGameVariables(ref players);
            Player player = players[0];
            // No lesson is active, so the wave is the boss floor's own.
            TutorialManager.ActiveTutorial = TutorialType.None;
            player.livestats.DoBoss = true;

            // Both calls get their own Random seeded with 1, so each sees the same sequence.
            WaveBuilder.SetWave(player, new Random(1), out int count, out int peak, 0);
            List<Enmy> wave = WaveBuilder.GetWave(player, new Random(1), count, peak);

            Assert.Equal(6, wave.Count);
            Assert.DoesNotContain(null, wave);
            // The first guardian's HP must be above the Cacodemon's HP in the enemy table.
            Assert.True(wave[0].HP > EnmyDta.GetEnemy(DecksAndDungeons.Characters.CharacterType.Cacodemon).HP);
        }
    }
}
