/*
 * Exercises card and monster data on a player built by GameStart.NewPlayer. Every player card
 * type's attack shape must build a HUD sweep, card totals are counted per type, and a straight
 * draw must return rather than spin when the requested type is out of reach. Taking monsters of
 * one kind from the basement must pick the highest level first.
 */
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
            // Covers every card type below PlayerCardsCount, using range index 0 and an Up
            // direction for each; the test passes as long as no SetUpAttackSweepHUD call throws.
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
            // Totals come from heldcards indexed by the card type's int value; the axe stays at 1
            // because its HasAutoSell flag was set before the call.
            Assert.Equal(2, player.cardCollection.heldcards[(int)CardType.CommonSword].GetTotalOfThisCard());

            player.cardCollection.HasAutoSell[(int)CardType.CommonAxe] = true;
            player.cardCollection.GC(CardType.CommonAxe, player);
            Assert.Equal(1, player.cardCollection.heldcards[(int)CardType.CommonAxe].GetTotalOfThisCard());
        }

        [Fact]
        public void AStraightDrawAskedForATypeWhoseOnlyCopyIsInHandAfterTheDeckRefillsDrawsAnotherCard()
        {
            var draw = new DecksAndDungeons.GamePlay.Deck.StraightDraw();
            foreach (CardType type in new[] { CardType.CommonDagger, CardType.CommonSword })
            {
                var held = new DecksAndDungeons.PlayerDir.Deck.HeldCard(type);
                held.GiveCard(0);
                draw.AddCard(held);
            }
            // Both cards are drawn, the sword goes back, and the empty pile refills with the dagger still held.
            draw.GetNextCard();
            draw.GetNextCard();
            draw.ReturnCardToDeck(CardType.CommonSword, 0);

            // Runs on a task with a 5 second wait, so a draw that never returns fails the assert
            // instead of stalling the test run.
            var drawn = System.Threading.Tasks.Task.Run(() => draw.GetNextCard(CardType.CommonDagger));
            Assert.True(drawn.Wait(5000));
            Assert.Equal(CardType.CommonSword, drawn.Result.cardtype);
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

            // Of three slimes, the level-3 one at index 1 must come first of the two returned, and
            // both must leave the basement.
            var fused = pets.GetAllOfThese(CharacterType.JellySlime, true, true);

            Assert.Equal(2, fused.Count);
            Assert.Equal(3, fused[0].Level);
            Assert.Equal(before - 2, pets.BasementPets.Count);
        }
    }
}
