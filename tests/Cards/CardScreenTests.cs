using System.Collections.Generic;
using DecksAndDungeons;
using DecksAndDungeons.CardShop.CardReveal;
using DecksAndDungeons.Characters;
using DecksAndDungeons.MonsterFusion.FusionComplete;
using DecksAndDungeons.MonstersKills;
using Vector2Int = GalvoVio.Vector2Int;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The cards area's screens built as GameStateManager builds them.
    /// </summary>
    [Collection("Game")]
    public class CardScreenTests
    {
        static int CardsHeld(Player player)
        {
            int total = 0;
            foreach (var held in player.cardCollection.heldcards)
            {
                total += held.GetTotalOfThisCard();
            }
            return total;
        }

        [Fact]
        public void APackBoughtWithCoinsIsOpenedIntoTheCollection()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            int before = CardsHeld(player);
            int inPack = player.stats.chistory.s[0].These.Count;
            // The store's coin pack: coins spent, then the common pack opened.
            player.livestats.PRm = false;

            new OpenCards(player);

            Assert.Equal(before + inPack, CardsHeld(player));
        }

        [Fact]
        public void TwoMonstersOfAKindFuseIntoOneAtTheNextLevel()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            var pets = player.petmonsters;
            pets.BasementPets.Clear();
            pets.AddMonsterPetToBasement(CharacterType.JellySlime);
            pets.AddMonsterPetToBasement(CharacterType.JellySlime);

            new FusionCompleteManager(CharacterType.JellySlime, player, true, 0, new List<int>(), 2);

            var slimes = pets.GetAllOfThese(CharacterType.JellySlime, false);
            Assert.Single(slimes);
            Assert.Equal(1, slimes[0].Level);
        }
    
        [Fact]
        public void ASkillPointIsSetOnceAndSavedWhenTheScreenCloses()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            player.petmonsters.pets.Clear();
            player.petmonsters.AddMonsterPet(CharacterType.JellySlime, 0, new Vector2Int(-1, -1), 0);
            MonsterSkillsManager.MonsterIndex = 0;
            var screen = new MonsterSkillsManager(player);
            screen.UpdateMonsterSkillsManager(player, 0.1f);

            // Add Point on the first skill's row, then the second's: only one point is given.
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(760 + 120, 200 + 15);
            screen.UpdateMonsterSkillsManager(player, 0.016f);
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(760 + 120, 300 + 15);
            screen.UpdateMonsterSkillsManager(player, 0.016f);
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1, -1);
            Assert.Equal(new[] { 1, 0, 0 }, player.petmonsters.pets[0].SkillLevels);

            for (int i = 0; i < 30; i++)
            {
                screen.UpdateMonsterSkillsManager(player, 0.1f);
            }
            player.inputmap.PressedThisFrame[(int)DecksAndDungeons.PlayerDir.ButtonPressed.Back] = true;
            screen.UpdateMonsterSkillsManager(player, 0.016f);
            Assert.Equal(GAMESTATE.GamePlay, Game1.GetNextGameState());
            var loaded = new Player(0);
            Assert.True(loaded.LoadThisPlayer());
            Assert.Equal(1, loaded.petmonsters.pets[0].SkillLevels[0]);
        }
    }
}
