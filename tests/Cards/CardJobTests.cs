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
        [Fact]
        public void EveryPlayerCardsAttackShapeCanBeShownOnTheDeckScreen()
        {
            for (int i = 0; i < (int)CardType.PlayerCardsCount; i++)
            {
                CardInfo info = CardData.GetCardInfo((CardType)i);
                var sweep = new System.Collections.Generic.List<DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks.AttackSweepHUD>();
                DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks.AttackHUD.SetUpAttackSweepHUD(ref sweep, info.SelectionType, info.AttackShape, info.GetRange(0), GalvoVio.Buttons.DirectionPressed.Up);
            }
        }

        [Fact]
        public void ABoughtCardIsKeptUnlessItsTypeIsAutoSoldForDust()
        {
            var player = GameStart.NewPlayer();
            player.cardCollection.GC(CardType.CommonSword, player);
            Assert.Equal(2, player.cardCollection.heldcards[(int)CardType.CommonSword].GetTotalOfThisCard());

            player.cardCollection.HasAutoSell[(int)CardType.CommonAxe] = true;
            player.cardCollection.GC(CardType.CommonAxe, player);
            Assert.Equal(1, player.cardCollection.heldcards[(int)CardType.CommonAxe].GetTotalOfThisCard());
        }

        [Fact]
        public void FusingOneTakesTheHighestMonsterAndOneMoreOfItsKind()
        {
            var player = GameStart.NewPlayer();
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
