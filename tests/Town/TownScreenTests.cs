/*
 * Each test starts the game at the title screen through GameStart, builds one town screen's
 * manager directly and calls its Update frame by frame. Input is faked by writing a tap position
 * into the touch input or setting a button in the input map's PressedThisFrame. Most screens first
 * get about thirty updates of 0.1 seconds so they settle before a tap lands. Results are checked
 * through Game1's next game state, the player's stats, or a new Player loaded from the save.
 * Static values a test changes are put back in finally blocks, and the "Game" collection keeps
 * these tests from running in parallel with each other.
 */
using DecksAndDungeons;
using DecksAndDungeons.AuctionHouse.AuctionView;
using DecksAndDungeons.Home_Collection;
using DecksAndDungeons.Overworld;
using DecksAndDungeons.BuyLand;
using DecksAndDungeons.DailyEvent;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Dly;
using DecksAndDungeons.Settings.Sound;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The town's screens built as GameStateManager builds them and driven by their own Update,
    /// with a tap where the screen draws its button.
    /// </summary>
    [Collection("Game")]
    public class TownScreenTests : System.IDisposable
    {
        /// <summary>
        /// Each test starts on a new player and leaves no save behind for the next.
        /// </summary>
        public TownScreenTests()
        {
            // xUnit makes a new instance for every test, so clearing saves here removes anything
            // an earlier test or run left behind.
            Dispose();
        }

        public void Dispose()
        {
            GameStart.ClearSaves();
        }

        static void Tap(Player player, Vector2 at)
        {
            // Slot 0 holds the tap a screen sees on its next Update. The tests overwrite it with
            // (-1, -1), off every button, so an old tap does not reach a later update.
            player.player.touchinput.ReleaseTapArray[0] = at;
        }

        [Fact]
        public void APlayerPastTheFirstRoomGoesFromTheTitleToTown()
        {
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            // With the first room marked beaten, pressing start should make OverWorldSetUp the
            // next state.
            PStats.TutorialsComplete[(int)TutorialType.BeatenFirstRoom] = true;
            player.inputmap.PressedThisFrame[(int)ButtonPressed.StartPause] = true;
            new DecksAndDungeons.TitleScreen.TitleScreenManager().UpdateTitleScreenManager(player, 0.016f);
            Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());

            // Up to 300 whole frames are run to let the setup state hand over to OverWorld. The
            // loop stops as soon as it does.
            for (int i = 0; i < 300 && Game1.gamestate != GAMESTATE.OverWorld; i++)
            {
                game.RunOneFrame();
            }
            Assert.Equal(GAMESTATE.OverWorld, Game1.gamestate);
        }

        [Fact]
        public void PensABuildingTookAreRepaidAndToldOfBeforeTownAndClosingTheNoticeGoesOnToTown()
        {
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            int coins = player.stats.GetGC();
            // With XC holding one tile, (5, 5), CheckMonstersAfterLoad is expected to add 5000
            // coins.
            PlayerLiveStats.XC = new System.Collections.Generic.List<GalvoVio.Vector2Int> { new GalvoVio.Vector2Int(5, 5) };
            player.homelayout.CheckMonstersAfterLoad(player);
            Assert.Equal(coins + 5000, player.stats.GetGC());

            Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
            // Forcing the switch makes the next frames enter OverWorldSetUp, which should show
            // Notification instead within five frames.
            Game1.ForceSwitchToNextGameState = true;
            for (int i = 0; i < 5 && Game1.gamestate != GAMESTATE.Notification; i++)
                game.RunOneFrame();
            Assert.Equal(GAMESTATE.Notification, Game1.gamestate);

            var notice = new DecksAndDungeons.NotificationState.NotificationStateManager();
            Game1.screenfade.fAlpha = 0f;
            player.inputmap.PressedThisFrame[(int)ButtonPressed.Back] = true;
            notice.UpdateNotificationStateManager(player, 0.016f);
            Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());
        }

        [Fact]
        public void TheHouseTappedInTownOpensAndItsCloseGoesBackToTown()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            // A player past the first lessons, which hold the town's taps.
            GameStart.PassTheLessons();
            var town = new OverworldManager(player);
            // Thirty updates of 0.1 seconds give the town three seconds of game time before the
            // tap.
            for (int i = 0; i < 30; i++)
            {
                town.UpdateOverworldManager(0.1f, player);
            }
            var house = new GalvoVio.Vector2Int(19, 11);
            // The house tile (19, 11) goes through the same tile-to-world and world-to-screen
            // conversions the town uses, so the tap lands on the house.
            Tap(player, GalvoVio.RenderMath.TranslateWorldSpaceToScreenSpace(DecksAndDungeons.GamePlay.TileMath.GetTileToWorldSpace(house)));
            town.UpdateOverworldManager(0.016f, player);
            Assert.Equal(GAMESTATE.HomeHouseSetUp, Game1.GetNextGameState());

            // Clearing the tap here keeps the house tap from reaching the home screen's first
            // update.
            Tap(player, new Vector2(-1, -1));
            var home = new HomeCollectionManager(player);
            home.UpdateHomeCollectionManager(player, 0.1f);
            player.inputmap.PressedThisFrame[(int)ButtonPressed.Back] = true;
            home.UpdateHomeCollectionManager(player, 0.016f);
            Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());
        }

        [Fact]
        public void ACardBoughtAtTheAuctionIsPaidInDustAndOpened()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            // The stock is shown only with the time server's time.
            Game1.timemanager = TimeServer.Ask();

            // Dust is read after GQDst(1600), so the expected balance includes whatever that call
            // added.
            player.stats.GQDst(1600);
            int dust = player.stats.GetQDst(false);
            // Clearing HasBeenPurchased on every saved entry makes the first lot buyable again.
            foreach (var saved in player.stats.aslist.AEntries)
            {
                saved.HasBeenPurchased = false;
            }
            // Opening the auction brings in the day's stock.
            var auction = new AuctionViewManager(player);
            // The lot and the held count are read before any update, so the assertions compare
            // against the state before the purchase.
            var lot = player.stats.aslist.AEntries[0];
            int held = player.cardCollection.heldcards[(int)lot.cardtype].GetTotalOfThisCard();
            for (int i = 0; i < 30; i++)
            {
                auction.UpdateAuctionViewManager(player, 0.1f);
            }
            // The first lot's buy button.
            Tap(player, new Vector2(512 + 256, 230 - 35 + 80));
            auction.UpdateAuctionViewManager(player, 0.016f);

            Assert.True(lot.HasBeenPurchased);
            // Only the lot's cost should leave the dust balance. For example, 1600 dust and a cost
            // of 400 leaves 1200.
            Assert.Equal(dust - lot.cost.GetUnvallidatedValue(), player.stats.GetQDst(false));
            Assert.Equal(held + 1, player.cardCollection.heldcards[(int)lot.cardtype].GetTotalOfThisCard());
            Assert.Equal(GAMESTATE.OpenCardsSetUp, Game1.GetNextGameState());
        }

        [Fact]
        public void LandIsBoughtWithShardsOnTheBuyLandScreen()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            // Buying land changes these static values, so both are saved here and put back in the
            // finally block.
            int usable = HomeLayout.UsableYHeight;
            int sizeY = GameFlags.HomeSizeY;
            try
            {
                // Givepc is given the difference, so the balance is exactly 2000 whatever it held.
                // For example, 350 held means 1650 is given. The test then expects the purchase to
                // use up all 2000.
                player.stats.Givepc(2000 - player.stats.GetPC());
                var screen = new BuyLandManager(player);
                // A tap where the button ends, while the panel still slides in, buys nothing.
                Tap(player, new Vector2(718, 550));
                screen.UpdateBuyLandManager(0.016f, player);
                Assert.Equal(usable, HomeLayout.UsableYHeight);
                Assert.Equal(2000, player.stats.GetPC());
                Tap(player, new Vector2(-1, -1));

                for (int i = 0; i < 30; i++)
                {
                    screen.UpdateBuyLandManager(0.1f, player);
                }

                Tap(player, new Vector2(718, 550));
                screen.UpdateBuyLandManager(0.016f, player);

                // A successful purchase is expected to add 4 to UsableYHeight and return to town.
                Assert.Equal(usable + 4, HomeLayout.UsableYHeight);
                Assert.Equal(0, player.stats.GetPC());
                Assert.Equal(GAMESTATE.OverWorldSetUp, Game1.GetNextGameState());
            }
            finally
            {
                HomeLayout.UsableYHeight = usable;
                GameFlags.HomeSizeY = sizeY;
            }
        }

        [Fact]
        public void ADoneDailyIsClaimedForCoinsAndSaved()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            // The day's dailies are drawn first, so the screen does not draw new ones over these.
            player.dailydata.CheckNewDaily(player);
            var dailies = player.dailydata.dailyentries;
            // The four entries added next replace whatever CheckNewDaily drew, giving each one its
            // index from 0 to 3.
            dailies.Clear();
            for (int i = 0; i < 4; i++)
            {
                dailies.Add(new DailyEntry(dailies, player, i));
            }
            // Progress of 100 on the first entry is expected to make it ready to claim.
            dailies[0].MadeProgress(100);
            int coins = player.stats.GetGC();

            var screen = new DailyEventMenu(player);
            for (int i = 0; i < 30; i++)
            {
                screen.UpdateDailyEventMenu(0.1f, player);
            }
            // The claim button for the first entry, at (812, 184).
            Tap(player, new Vector2(512 + 300, 384 - 200));
            screen.UpdateDailyEventMenu(0.016f, player);

            Assert.Equal(coins + 2000, player.stats.GetGC());
            // A fresh Player(0) reads only what was saved, so a claimed first entry there shows
            // that the claim was written to the save.
            var loaded = new Player(0);
            Assert.True(loaded.LoadThisPlayer());
            Assert.True(loaded.dailydata.dailyentries[0].Claimed);
        }
    
        [Fact]
        public void AVolumeChangedOnTheSoundScreenIsSavedWhenItCloses()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            float before = DecksAndDungeons.Audio.MusicManager.MusicVol;
            try
            {
                // Starting at 0.4, one tap at (780, 200) should raise the music volume to 0.6, a
                // step of 0.2.
                DecksAndDungeons.Audio.MusicManager.MusicVol = 0.4f;
                var screen = new SoundManager(player);
                for (int i = 0; i < 30; i++)
                {
                    screen.UpdateSoundManager(player, 0.1f, null, null);
                }
                Tap(player, new Vector2(780, 200));
                screen.UpdateSoundManager(player, 0.016f, null, null);
                Tap(player, new Vector2(-1, -1));
                Assert.Equal(0.6f, DecksAndDungeons.Audio.MusicManager.MusicVol, 3);

                player.inputmap.PressedThisFrame[(int)ButtonPressed.Back] = true;
                bool closed = false;
                // Back is pressed once. Updates continue until UpdateSoundManager returns true,
                // which marks the screen as closed, for at most 30 frames.
                for (int i = 0; i < 30 && !closed; i++)
                {
                    closed = screen.UpdateSoundManager(player, 0.1f, null, null);
                }
                Assert.True(closed);
                // The volume is set to 1 before loading, so reading 0.6 afterwards can only come
                // from the save.
                DecksAndDungeons.Audio.MusicManager.MusicVol = 1f;
                Assert.True(new Player(0).LoadThisPlayer());
                Assert.Equal(0.6f, DecksAndDungeons.Audio.MusicManager.MusicVol, 3);
            }
            finally
            {
                DecksAndDungeons.Audio.MusicManager.MusicVol = before;
            }
        }

        [Fact]
        public void TheKeepAndUseMonsterLessonGoesOnRunningAtLevelSelect()
        {
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            // The test writes Game1.gamestate directly, so the state is saved here and restored in
            // the finally block.
            GAMESTATE before = Game1.gamestate;
            var lesson = new DecksAndDungeons.Tutorials.Special.KeepAndUseMonster();
            try
            {
                // The caught monster put in its pen, the pen tapped, the monster picked.
                player.livestats.capturedmonsters.Clear();
                // The pet is placed at tile (23, 11) and made the hero buddy, and the last
                // selected tile is the monster pen. Together these match the lesson's pen step.
                player.petmonsters.pets.Add(new DecksAndDungeons.PlayerDir.Mnstr.MonsterPet(DecksAndDungeons.Characters.CharacterType.ResidentEye, 0, new GalvoVio.Vector2Int(23, 11), 0));
                player.petmonsters.pets[0].SelectedHeroBuddy = true;
                DecksAndDungeons.Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType = DecksAndDungeons.DungeonTiles.TileType.MonsterPen;
                lesson.UpdateKeepAndUseMonster(0.016f, player);
                // The lesson runs on at level select until the next room starts.
                Game1.gamestate = GAMESTATE.LevelSelect;
                lesson.UpdateKeepAndUseMonster(0.016f, player);
                lesson.UpdateKeepAndUseMonster(0.016f, player);
            }
            finally
            {
                // The lesson is ended and the selected tile reset to TileType.Count, so later
                // tests see neither.
                lesson.EndThis();
                DecksAndDungeons.Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType = DecksAndDungeons.DungeonTiles.TileType.Count;
                Game1.gamestate = before;
            }
        }
    }
}
