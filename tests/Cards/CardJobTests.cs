using DecksAndDungeons;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Cards, decks and monsters through the player data the screens change and save.
    /// </summary>
    public class CardJobTests
    {
        static Player NewPlayer()
        {
            Player[] players = null;
            GameVariables.InitializeGameVariables(ref players);
            Game1.timemanager = new GalvoVio.Time.DateTimeManager();
            return players[0];
        }

        [Fact]
        public void ABoughtCardIsKeptUnlessItsTypeIsAutoSoldForDust()
        {
            var player = NewPlayer();
            player.cardCollection.GC(CardType.CommonSword, player);
            Assert.Equal(2, player.cardCollection.heldcards[(int)CardType.CommonSword].GetTotalOfThisCard());

            player.cardCollection.HasAutoSell[(int)CardType.CommonAxe] = true;
            player.cardCollection.GC(CardType.CommonAxe, player);
            Assert.Equal(1, player.cardCollection.heldcards[(int)CardType.CommonAxe].GetTotalOfThisCard());
        }

        [Fact]
        public void FusingOneTakesTheHighestMonsterAndOneMoreOfItsKind()
        {
            var player = NewPlayer();
            var pets = player.petmonsters;
            pets.AddMonsterPetToBasement(CharacterType.JellySlime);
            pets.AddMonsterPetToBasement(CharacterType.JellySlime);
            pets.AddMonsterPetToBasement(CharacterType.JellySlime);
            pets.BasementPets[1].Level = 3;
            int before = pets.BasementPets.Count;

            var fused = pets.GetAllOfThese(CharacterType.JellySlime, true, true);

            Assert.Equal(2, fused.Count);
            Assert.Equal(3, fused[0].Level);
            Assert.Equal(before - 2, pets.BasementPets.Count);
        }
    }
}
