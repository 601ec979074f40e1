using DecksAndDungeons;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.IAPStore.IAPSideBar;
using Game1 = DecksAndDungeons.Game1;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests.Store
{
    [Collection("Game")]
    public class StoreTests
    {
        // The store page's frame centre once its slide-in has ended.
        static readonly Vector2 Page = new Vector2(500f + IAPButton.ButtonWidth / 2f, 432f);

        static Game1 game;
        static Player player;

        static Player Started()
        {
            if (game == null)
            {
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
            p.livestats.StoreGoToThis = page;
            p.livestats.IAPPrevious = GAMESTATE.TitleScreenSetUp;
            IAPStoreManager store = new IAPStoreManager(p);
            Run(store, 4f);
            return store;
        }

        static void Run(IAPStoreManager store, float seconds)
        {
            for (float t = 0; t < seconds; t += 0.1f)
            {
                player.player.touchinput.EmptyTouchInput(true);
                store.UpdateIAPStoreManager(player, 0.1f);
            }
        }

        static void Tap(IAPStoreManager store, Vector2 at)
        {
            player.player.touchinput.ReleaseTapArray[0] = at;
            store.UpdateIAPStoreManager(player, 0.1f);
            player.player.touchinput.EmptyTouchInput(true);
        }

        [Fact]
        public void StoreOpensOnEachPageFromTheGameStateAndOnCardsWhenNoPageIsAsked()
        {
            Started();
            foreach (IAPPageType page in new[] { IAPPageType.Cards, IAPPageType.NoAdverts, IAPPageType.BattlePass, IAPPageType.CurrencyQuantonium, IAPPageType.CurrencyGOld, IAPPageType.TimeLimitedOffer, IAPPageType.WeeklyMonster })
            {
                player.livestats.StoreGoToThis = page;
                Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                Game1.ForceSwitchToNextGameState = true;
                for (int i = 0; i < 10; i++)
                {
                    game.RunOneFrame();
                }
                Assert.Equal(GAMESTATE.IAPStore, Game1.gamestate);
                Assert.Equal(page == IAPPageType.Cards, IAPSummaryManager.cardviewmanegr != null);
            }

            // A new player's first visit, with no page asked for, opens on the first page.
            player.livestats = new DecksAndDungeons.PlayerDir.PlayerLiveStats();
            Run(new IAPStoreManager(player), 0.2f);
            Assert.NotNull(IAPSummaryManager.cardviewmanegr);
        }

        [Fact]
        public void GoldIsBoughtWithShardsOnlyWhenThePlayerHasThem()
        {
            IAPStoreManager store = Open(IAPPageType.CurrencyGOld);
            player.stats.SpendPC(player.stats.GetPC());
            int gold = player.stats.GetGC();

            Tap(store, Page + new Vector2(-250f, 0f));
            Assert.Equal(gold, player.stats.GetGC());

            player.stats.Givepc(25);
            Tap(store, Page + new Vector2(-250f, 0f));
            Assert.Equal(0, player.stats.GetPC());
            Assert.Equal(gold + 2500, player.stats.GetGC());
        }
    }
}
