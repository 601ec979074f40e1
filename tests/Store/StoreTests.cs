/*
 * Runs the game's store screens through one shared Game1 and Player, started once from cleared
 * saves. It opens IAPStoreManager on given pages and taps at layout points around Page. Started,
 * Open, Run, Tap and RunTo all use the static game and player, so the tests change one player's
 * balances and live stats, and each test first sets the balances it checks. Moves between screens
 * go through Game1's next-state switch, running frames until the wanted state shows. The card-pack
 * test runs under GameStart.WithServerTime with a fresh DateTimeManager, restoring the clock and
 * time step afterwards.
 */
using System.Reflection;
using System.Threading;
using DecksAndDungeons;
using DecksAndDungeons.ADplayer;
using GalvoVio;
using GalvoVio.Time;
using IronSourceMediation;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.IAPStore.IAPSideBar;
using Game1 = DecksAndDungeons.Game1;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests.Store
{
    /// <summary>
    /// Shares xUnit's Game collection, so no other test using Game1's static state runs at the same
    /// time.
    /// </summary>
    [Collection("Game")]
    public class StoreTests
    {
        // The store page's frame centre once its slide-in has ended.
        static readonly Vector2 Page = new Vector2(500f + IAPButton.ButtonWidth / 2f, 432f);

        /// <summary>
        /// Static, so the first test to call Started builds the game and every later test in the
        /// run reuses it.
        /// </summary>
        static Game1 game;
        static Player player;

        static Player Started()
        {
            if (game == null)
            {
                // A new player, as on a first start, so no earlier run's purchases count. The save
                // folder is the game's own (StorageTests points it elsewhere and leaves it).
                GameStart.ClearSaves();
                game = GameStart.StartTo(GAMESTATE.TitleScreen);
                player = GameStart.PlayerOf(game);
            }
            return player;
        }

        /// <summary>
        /// Opens the store as the game's callers do, and runs it until the page has slid in.
        /// </summary>
        static IAPStoreManager Open(IAPPageType page)
        {
            Player p = Started();
            // Sets both live-stats fields the store reads: the page to show and the screen to go
            // back to.
            p.livestats.StoreGoToThis = page;
            p.livestats.IAPPrevious = GAMESTATE.TitleScreenSetUp;
            IAPStoreManager store = new IAPStoreManager(p);
            // Four seconds in 0.1 s steps, about 40 updates, so the slide-in finishes before any
            // tap lands.
            Run(store, 4f);
            return store;
        }

        static void Run(IAPStoreManager store, float seconds)
        {
            for (float t = 0; t < seconds; t += 0.1f)
            {
                // Clears touch input before each update so no earlier tap is read again.
                player.player.touchinput.EmptyTouchInput(true);
                store.UpdateIAPStoreManager(player, 0.1f);
            }
        }

        static void Tap(IAPStoreManager store, Vector2 at)
        {
            // Puts a release point in the first slot, as if a finger lifted there. One update
            // reads it, then input is cleared so the next update sees no tap.
            player.player.touchinput.ReleaseTapArray[0] = at;
            store.UpdateIAPStoreManager(player, 0.1f);
            player.player.touchinput.EmptyTouchInput(true);
        }

        /// <summary>
        /// Moves to next as a screen asks to, and runs frames until the game shows screen.
        /// </summary>
        static void RunTo(GAMESTATE next, GAMESTATE screen)
        {
            // Forcing the switch makes the next frame change state; up to 20 frames run before the
            // screen is asserted.
            Game1.SetNextGameState(next);
            Game1.ForceSwitchToNextGameState = true;
            for (int i = 0; i < 20 && Game1.gamestate != screen; i++)
            {
                game.RunOneFrame();
            }
            Assert.Equal(screen, Game1.gamestate);
        }

        [Fact]
        public void TheStoreClosesBackToTheScreenItWasOpenedFrom()
        {
            Player p = Started();
            RunTo(GAMESTATE.DeckManagementSetUp, GAMESTATE.DeckManagement);
            // Records the deck screen as the store's origin, so the return below follows this
            // value rather than a fixed screen.
            p.livestats.IAPPrevious = Game1.gamestate;
            RunTo(GAMESTATE.IAPStoreSetUp, GAMESTATE.IAPStore);

            RunTo(p.livestats.IAPPrevious, GAMESTATE.DeckManagement);
            // Runs one extra frame on the screen returned to. There is no further check, so the
            // test passes if that frame runs without throwing.
            game.RunOneFrame();
        }

        [Fact]
        public void StoreOpensOnEachPageFromTheGameStateAndOnCardsWhenNoPageIsAsked()
        {
            Started();
            foreach (IAPPageType page in new[] { IAPPageType.Cards, IAPPageType.NoAdverts, IAPPageType.BattlePass, IAPPageType.CurrencyQuantonium, IAPPageType.CurrencyGOld, IAPPageType.TimeLimitedOffer, IAPPageType.WeeklyMonster, IAPPageType.SpecialOffer })
            {
                player.livestats.StoreGoToThis = page;
                Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                Game1.ForceSwitchToNextGameState = true;
                for (int i = 0; i < 10; i++)
                {
                    game.RunOneFrame();
                }
                Assert.Equal(GAMESTATE.IAPStore, Game1.gamestate);
                // cardviewmanegr is static, so this also checks that it is cleared whenever a page
                // other than Cards opens after the card page.
                Assert.Equal(page == IAPPageType.Cards, IAPSummaryManager.cardviewmanegr != null);
            }

            // The other screens of the store's area, each from its set-up state.
            foreach (GAMESTATE[] pair in new[] { new[] { GAMESTATE.SkinEventSetUp, GAMESTATE.SkinEvent }, new[] { GAMESTATE.MonsterOfTheWeekSetUp, GAMESTATE.MonsterOfTheWeek }, new[] { GAMESTATE.BattlePassViewSetUp, GAMESTATE.BattlePassView } })
            {
                Game1.SetNextGameState(pair[0]);
                Game1.ForceSwitchToNextGameState = true;
                for (int i = 0; i < 10; i++)
                {
                    game.RunOneFrame();
                }
                Assert.Equal(pair[1], Game1.gamestate);
            }

            // A new player's first visit, with no page asked for, opens on the first page.
            player.livestats = new DecksAndDungeons.PlayerDir.PlayerLiveStats();
            // The test expects a short 0.2 s run to be enough to build the card page's manager.
            Run(new IAPStoreManager(player), 0.2f);
            Assert.NotNull(IAPSummaryManager.cardviewmanegr);
        }

        [Fact]
        public void GoldIsBoughtWithShardsOnlyWhenThePlayerHasThem()
        {
            IAPStoreManager store = Open(IAPPageType.CurrencyGOld);
            // Spends all PC so the first tap finds none.
            player.stats.SpendPC(player.stats.GetPC());
            int gold = player.stats.GetGC();

            // Taps the left offer, 250 left of centre; with no PC the test expects GC to stay
            // unchanged.
            Tap(store, Page + new Vector2(-250f, 0f));
            Assert.Equal(gold, player.stats.GetGC());

            // Worked amounts: with 25 PC, a tap takes PC back to 0 and raises GC by 2500.
            player.stats.Givepc(25);
            Tap(store, Page + new Vector2(-250f, 0f));
            Assert.Equal(0, player.stats.GetPC());
            Assert.Equal(gold + 2500, player.stats.GetGC());
        }
    
        static IAPWaitManager WaitOf(IAPStoreManager store)
        {
            // Reads the private iapwaitmanager field, found only under this exact name; renaming
            // it makes GetField return null and this line throw. The field is null when no message
            // is up, which the no-adverts test checks at its end.
            return (IAPWaitManager)typeof(IAPStoreManager).GetField("iapwaitmanager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(store);
        }

        [Fact]
        public void BuyingNoAdvertsAsksTheStoreAndEndsNotBought()
        {
            IAPStoreManager store = Open(IAPPageType.NoAdverts);
            Assert.False(player.stats.ADisab());

            // The buy button near the bottom of the page: 100 up from the 768 layout height,
            // scaled by both wide-screen multipliers.
            Tap(store, new Vector2(Page.X, 768 - 100 * Galvovio.UltraWideSreenUpwardsMultiplier * Galvovio.UltraWideSreenDownardsMultiplier));
            // The wait message shows as soon as the tap lands, before the store's answer.
            Assert.True(WaitOf(store).IsActive);
            // A 0.2 s run lets the store's answer arrive. The test expects no purchase, and the
            // message stays up waiting for input.
            Run(store, 0.2f);

            Assert.False(WaitOf(store).IsActive);
            Assert.False(WaitOf(store).IsDone_DontWaitForInput);
            Assert.False(player.stats.ADisab());
            Assert.Empty(global::SpringIAP.SpringIAPManager.Instance.GetPurchasesThatAreReadyToConsume_ByGame(player.iapuser));
            // The message stays until a tap, then the page is back.
            Tap(store, Page);
            Assert.Null(WaitOf(store));
        }

        [Fact]
        public void WeeklyMonsterLookIsUnlockedWithAHundredKeysAndOtherwiseOffersKeysForSale()
        {
            IAPStoreManager store = Open(IAPPageType.WeeklyMonster);
            int monster = player.even.PSKIN;
            // The unlock button, right of and below centre; its y offset grows with the Y of the
            // screen ratio.
            Vector2 button = Page + new Vector2(150f, 180f + 20f * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            // Empties Monkey so the first tap cannot pay.
            player.stats.SpendMonkey(player.stats.GetMonkey());

            Tap(store, button);
            // With no Monkey, the tap brings up a wait message instead of unlocking; the run and
            // the tap on Page below dismiss it.
            Assert.NotNull(WaitOf(store));
            Run(store, 0.2f);
            Tap(store, Page);
            Assert.False(player.petmonsters.PetSkins[monster].HasThisSkin(1));

            // Gives exactly 100 Monkey: the checks below expect all of it spent and skin 1 of this
            // monster owned.
            player.stats.GiveMonkey(100);
            Run(store, 0.2f);
            Tap(store, button);
            Assert.Equal(0, player.stats.GetMonkey());
            Assert.True(player.petmonsters.PetSkins[monster].HasThisSkin(1));
        }

        [Fact]
        public void FreeCardAdvertWithNoAdGivesNoCards()
        {
            IronSourceManager.SetAdsAvailableForTest(false, false);
            Started();
            // Ads are turned off before the player is built. Up to 300 updates of 0.1 s, 30
            // seconds of game time, let it stop waiting.
            TDAdvertPlayer advert = new TDAdvertPlayer(false, player);
            for (int i = 0; i < 300 && advert.IsWaiting; i++)
            {
                advert.UpdateAdvertPlayer(0.1f);
            }
            Assert.False(advert.IsWaiting);
            Assert.False(advert.WasSuccess);
        }
    
        [Fact]
        public void BattlePassProgressFollowsKillsAndWithoutThePassOnlyTheFreeRewardIsClaimed()
        {
            DecksAndDungeons.PlayerDir.BP.BPass pass = Started().stats.GetBPass();
            int first = pass.GetEntry(0).__Target.GetUnvallidatedValue();
            int second = pass.GetEntry(1).__Target.GetUnvallidatedValue();

            // Kills one monster past the first target. Say the targets were 10 and 20: 11 kills
            // fill entry 0 and the one left over goes to entry 1, giving active index 1 and a
            // percentage of 1/20 = 0.05.
            pass.KilledSomeMonsters(first + 1);

            Assert.Equal(1, pass.GetActiveIndex());
            Assert.Equal(1f, pass.GetPercentage(0));
            Assert.Equal(1f / second, pass.GetPercentage(1));
            // Claim(true, 0) is refused for this player; Claim(false, 0) succeeds once, and a
            // second try is refused.
            Assert.False(pass.Claim(true, 0));
            Assert.True(pass.Claim(false, 0));
            Assert.False(pass.Claim(false, 0));
        }
    
        [Fact]
        public void CardPacksAreOpenedOnlyOnceGoldOrShardsPayForThem()
        {
            Started();
            // The day's common packs are counted on the server's clock.
            DateTimeManager clock = Game1.timemanager;
            // The try/finally inside puts back the clock and fixed time step whatever the body
            // does.
            GameStart.WithServerTime(() =>
            {
                try
                {
                    Game1.timemanager = new DateTimeManager();
                    // Waits up to 5 s for the new clock to use server time. SpinUntil returns
                    // false on timeout without throwing, so the test goes on either way.
                    SpinWait.SpinUntil(() => Game1.timemanager.IsCurrentlyUsingServerTime, 5000);
                    IAPStoreManager store = Open(IAPPageType.Cards);
                    player.stats.SpendPC(player.stats.GetPC());
                    player.stats.SpendGC(player.stats.GetGC());
                    // None means no request, so any tap that opens packs shows up as a changed
                    // next state.
                    Game1.SetNextGameState(GAMESTATE.None);

                    // The common pack, at the middle, costs 1000 gold for the first of the day.
                    Tap(store, Page);
                    Assert.Equal(GAMESTATE.None, Game1.GetNextGameState());
                    player.stats.Givegc(1000);
                    Tap(store, Page);
                    Assert.Equal(0, player.stats.GetGC());
                    Assert.Equal(GAMESTATE.OpenCardsSetUp, Game1.GetNextGameState());
                    // PRm stays false for the common pack and turns true for the premium pack
                    // below.
                    Assert.False(player.livestats.PRm);

                    // The premium pack, on the right, costs 500 shards.
                    Game1.SetNextGameState(GAMESTATE.None);
                    player.stats.Givepc(500);
                    Tap(store, Page + new Vector2(250f, 0f));
                    Assert.Equal(0, player.stats.GetPC());
                    Assert.Equal(GAMESTATE.OpenCardsSetUp, Game1.GetNextGameState());
                    Assert.True(player.livestats.PRm);

                    // The cards shown, the reveal goes back to the store, which now shows when the
                    // common pack's price resets; each frame draws after one update, as on a device.
                    player.livestats.StoreGoToThis = IAPPageType.Cards;
                    // With a variable time step, each RunOneFrame does one update and then one
                    // draw.
                    game.IsFixedTimeStep = false;
                    RunTo(GAMESTATE.IAPStoreSetUp, GAMESTATE.IAPStore);
                    game.RunOneFrame();
                }
                finally
                {
                    game.IsFixedTimeStep = true;
                    Game1.timemanager = clock;
                }
            });
        }
    }
}
