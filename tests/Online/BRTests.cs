/*
 * Checks that a player who first played version 54 and has not seen the BR screen is sent there on
 * reaching town, marked as having seen it, and given one more Cosmo.
 */
using DecksAndDungeons;
using DecksAndDungeons.Characters;
using Xunit;
using static Tests.Online.ClanEventTests;

namespace Tests.Online
{
    [Collection("Game")]
    public class BRTests : OnlineTest
    {
        [Fact]
        public void APlayerFromBeforeVersion55ComingToTownIsShownTheBRScreenAndGivenACosmo()
        {
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            player.stats.BR = false;
            player.stats.FirstVersionPlayed = 54;
            int cosmos = player.petmonsters.BasementPets.FindAll(p => p.monster == CharacterType.Cosmo).Count;

            // Forces the switch to town setup, then runs frames until the state becomes Br or two
            // seconds pass, so a timeout is caught by the assertions below.
            RunTo(game, GAMESTATE.OverWorldSetUp, () => Game1.gamestate == GAMESTATE.Br, 2);

            Assert.Equal(GAMESTATE.Br, Game1.gamestate);
            Assert.True(player.stats.BR);
            Assert.Equal(cosmos + 1, player.petmonsters.BasementPets.FindAll(p => p.monster == CharacterType.Cosmo).Count);
        }
    }
}
