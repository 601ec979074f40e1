/*
 * Builds the cards area's screens directly with a player from GameStart, drives them by writing
 * taps into touchinput.ReleaseTapArray and button flags into inputmap, then checks the player's
 * holdings, Game1.GetNextGameState() and what a fresh Player(0) loads back. Every test shares
 * static game state (saves, Game1, GameFlags, PStats, MonsterSkillsManager.MonsterIndex), so the
 * class sits in the xUnit "Game" collection, whose tests never run in parallel with each other.
 * xUnit makes a new instance for each test and calls Dispose after it, so saves are cleared both
 * before and after every test.
 */
using System.Collections.Generic;
using DecksAndDungeons;
using DecksAndDungeons.CardShop.CardReveal;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Collection;
using DecksAndDungeons.DeckManagement;
using DecksAndDungeons.DeckManagement.ActionSummary;
using DecksAndDungeons.DeckManagement.CardRow;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Mnstr;
using DecksAndDungeons.MonsterFusion;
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
    public class CardScreenTests : System.IDisposable
    {
        /// <summary>
        /// Each test starts on a new player and leaves no save behind for the next.
        /// </summary>
        public CardScreenTests()
        {
            // Clearing here as well covers saves left behind by a test outside this class.
            Dispose();
        }

        public void Dispose()
        {
            GameStart.ClearSaves();
        }

        /// <summary>
        /// Sums GetTotalOfThisCard over every held card kind; for example, 3 swords and 2 potions
        /// give 5.
        /// </summary>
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
            // The first entry's These list sets how many cards the test expects the opened pack to
            // add.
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
            pets.pets.Clear();
            pets.BasementPets.Clear();
            pets.AddMonsterPetToBasement(CharacterType.JellySlime);
            pets.AddMonsterPetToBasement(CharacterType.JellySlime);

            // Two level-0 copies go in, and exactly one JellySlime at level 1 must remain.
            new FusionCompleteManager(CharacterType.JellySlime, player, true, 0, new List<int>(), 2);

            var slimes = pets.GetAllOfThese(CharacterType.JellySlime, false);
            Assert.Single(slimes);
            Assert.Equal(1, slimes[0].Level);

            // The higher copy wore skin 1 and takes skin 2 from its partner: skin 1 goes to the
            // third, unskinned copy instead of being lost.
            pets.BasementPets.Clear();
            // The copy built directly is the skinned one; the other two come from
            // AddMonsterPetToBasement, one of them given 2.
            pets.BasementPets.Add(new MonsterPet(CharacterType.JellySlime, 1, new Vector2Int(-1, -1), 1));
            pets.AddMonsterPetToBasement(CharacterType.JellySlime);
            pets.AddMonsterPetToBasement(CharacterType.JellySlime, 2);

            new FusionCompleteManager(CharacterType.JellySlime, player, true, 2, new List<int> { 1, 2 }, 2);

            slimes = pets.GetAllOfThese(CharacterType.JellySlime, false);
            // Checks both skins in list order, so neither skin is lost or repeated.
            Assert.Equal(new[] { 2, 1 }, new[] { slimes[0].Skin, slimes[1].Skin });
        }

        [Fact]
        public void RightPressedOnTheFusionListWithNoPetsKeepsTheScreen()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            player.petmonsters.pets.Clear();
            player.petmonsters.BasementPets.Clear();
            var list = new MonsterArray(player);
            // A held right press with an empty pet list must not report fuse, so the screen stays
            // open.
            player.inputmap.HeldButtons[(int)ButtonPressed.AnyRight] = true;

            list.UpdateMonsterArray(player, 0.016f, out bool fuse, out bool _, out bool _);

            Assert.False(fuse);
        }
    
        [Fact]
        public void ASkillPointIsSetOnceAndSavedWhenTheScreenCloses()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            player.petmonsters.pets.Clear();
            player.petmonsters.AddMonsterPet(CharacterType.JellySlime, 0, new Vector2Int(-1, -1), 0);
            // MonsterIndex is static and picks the pet the screen opens on; pet 0 is the only one.
            MonsterSkillsManager.MonsterIndex = 0;
            var screen = new MonsterSkillsManager(player);
            screen.UpdateMonsterSkillsManager(player, 0.1f);

            // Add Point on the first skill's row, then the second's: only one point is given.
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(760 + 120, 200 + 15);
            screen.UpdateMonsterSkillsManager(player, 0.016f);
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(760 + 120, 300 + 15);
            screen.UpdateMonsterSkillsManager(player, 0.016f);
            // The tap array is not emptied by Update, so a stale tap would be read again on later
            // frames.
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1, -1);
            Assert.Equal(new[] { 1, 0, 0 }, player.petmonsters.pets[0].SkillLevels);

            // Three seconds of updates (30 × 0.1) pass before Back is pressed.
            for (int i = 0; i < 30; i++)
            {
                screen.UpdateMonsterSkillsManager(player, 0.1f);
            }
            player.inputmap.PressedThisFrame[(int)DecksAndDungeons.PlayerDir.ButtonPressed.Back] = true;
            screen.UpdateMonsterSkillsManager(player, 0.016f);
            Assert.Equal(GAMESTATE.GamePlay, Game1.GetNextGameState());
            // A new Player(0) reads only what was saved, so a skill level of 1 proves the point
            // was written when the screen closed.
            var loaded = new Player(0);
            Assert.True(loaded.LoadThisPlayer());
            Assert.Equal(1, loaded.petmonsters.pets[0].SkillLevels[0]);
        }
    
        [Fact]
        public void ACardTakenOutOfTheDeckIsSavedWhenTheDeckScreenCloses()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            // The starting cards (a saved bomb or trap would stop the screen: see the report).
            player.cardCollection = new DecksAndDungeons.PlayerDir.Deck.CardCollection();
            var held = player.cardCollection.heldcards;
            // Fifteen kinds of weapons and potions: more than the smallest deck, so one can be
            // taken out, and four rows, so the grid does not scroll.
            for (int i = 0; i <= 16; i++)
            {
                if (i != (int)CardType.CommonBomb && i != (int)CardType.CommonTrap)
                {
                    held[i].GiveCard(0);
                    held[i].SetCardIsInDeck(true);
                }
            }
            // Tutorial 15 is marked done before the screen is built, in a static array every later
            // test also sees.
            PStats.TutorialsComplete[15] = true;
            var screen = new DeckManagementManager(player);
            for (int i = 0; i < 30; i++)
            {
                screen.UpdateDeckManagementManager(0.1f, player);
            }
            // The first row's checkbox, above its card's right side.
            float ratio = GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
            // The tap's y is scaled by the screen ratio: with ratio 1 it is 200 − 50 = 150, and x
            // is 125.
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(75 + 50, 200 * ratio - 50 * ratio);
            screen.UpdateDeckManagementManager(0.016f, player);
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1, -1);
            Assert.False(held[0].CardIsInUse());

            player.inputmap.PressedThisFrame[(int)ButtonPressed.Back] = true;
            screen.UpdateDeckManagementManager(0.016f, player);
            Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());
            var loaded = new Player(0);
            Assert.True(loaded.LoadThisPlayer());
            // Card 0 must come back out of the deck and card 1 still in it, so only the tapped row
            // changed.
            Assert.False(loaded.cardCollection.heldcards[0].CardIsInUse());
            Assert.True(loaded.cardCollection.heldcards[1].CardIsInUse());
        }

        [Fact]
        public void TwoCardsOfALevelAreFusedIntoOneHigherCardForCoins()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            // The large grant makes sure the merge can be paid for, and coins records the balance
            // before it.
            player.stats.Givegc(100000);
            int coins = player.stats.GetGC();
            var sword = player.cardCollection.heldcards[(int)CardType.CommonSword];
            // Zeroing every level's count leaves exactly the two level-0 swords given next.
            sword.TotalCardsAndLevels = new int[sword.TotalCardsAndLevels.Length];
            sword.GiveCard(0);
            sword.GiveCard(0);
            var row = new List<CollectedCardDisplay> { new CollectedCardDisplay(CardType.CommonSword, 0, 2, 0f, 2, true) };
            var fuse = new DoSellOrCollapse(SellCollapseEventType.Merge, player, new List<int> { 0 }, row, CardType.CommonSword);
            // Thirty 0.1 s updates are run before Confirm is pressed.
            for (int i = 0; i < 30; i++)
            {
                fuse.UpdateDoSellOrCollapse(0.1f, player, out bool _);
            }
            try
            {
                // Confirm is sent as a controller press, and the static flag is set back in
                // finally so that a failing assert cannot leave it on for other tests.
                GameFlags.IsUsingController = true;
                player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm] = true;
                fuse.UpdateDoSellOrCollapse(0.016f, player, out bool _);
                player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm] = false;
            }
            finally
            {
                GameFlags.IsUsingController = false;
            }

            // One sword in total and none left at level 0 means the pair became a single card at a
            // higher level.
            Assert.Equal(1, sword.GetTotalOfThisCard());
            Assert.Equal(0, sword.TotalCardsAndLevels[0]);
            Assert.True(player.stats.GetGC() < coins);
        }

        [Fact]
        public void TheCardFusionRevealGoesBackToTheDecksOnNext()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            var screen = new DecksAndDungeons.DeckManagement.CardFuseReveal.FusionRevealManager();
            // Six seconds of updates come before the tap at (940, 710), where the test expects
            // Next.
            for (int i = 0; i < 60; i++)
            {
                screen.UpdateFusionRevealManager(0.1f, player);
            }

            player.player.touchinput.ReleaseTapArray[0] = new Vector2(940, 710);
            screen.UpdateFusionRevealManager(0.016f, player);
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1, -1);
            Assert.Equal(GAMESTATE.DeckManagementSetUp, Game1.GetNextGameState());
        }

        [Fact]
        public void TheCollectionShowsATappedMonsterAndClosesToTheHouse()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            // With the fade alpha at 0 before the screen is built, the tap is read on the next
            // frame.
            Game1.screenfade.fAlpha = 0f;
            var screen = new CollectionManager(player);
            screen.UpdateCollectionManager(player, 0.1f);

            // The tap is at x 80 and 70 screen-ratio-scaled px below y 120; with ratio 1 that is
            // (80, 190).
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(80, 120 + 70 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y);
            screen.UpdateCollectionManager(player, 0.016f);
            player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1, -1);
            // selectedpanel is private and is read by reflection; it is non-null only once a
            // monster panel has been chosen.
            Assert.NotNull(typeof(CollectionManager).GetField("selectedpanel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(screen));

            player.inputmap.PressedThisFrame[(int)ButtonPressed.Back] = true;
            screen.UpdateCollectionManager(player, 0.016f);
            // Back from the collection leads to the house's setup state, not the overworld.
            Assert.Equal(GAMESTATE.HomeHouseSetUp, Game1.GetNextGameState());
        }
    }
}
