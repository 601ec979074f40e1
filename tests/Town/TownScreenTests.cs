using DecksAndDungeons;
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
    public class TownScreenTests
    {
        static void Tap(Player player, Vector2 at)
        {
            player.player.touchinput.ReleaseTapArray[0] = at;
        }

        [Fact]
        public void LandIsBoughtWithShardsOnTheBuyLandScreen()
        {
            Player player = GameStart.PlayerOf(GameStart.StartTo(GAMESTATE.TitleScreen));
            int usable = HomeLayout.UsableYHeight;
            int sizeY = GameFlags.HomeSizeY;
            try
            {
                player.stats.Givepc(2000 - player.stats.GetPC());
                var screen = new BuyLandManager(player);
                for (int i = 0; i < 30; i++)
                {
                    screen.UpdateBuyLandManager(0.1f, player);
                }

                Tap(player, new Vector2(718, 550));
                screen.UpdateBuyLandManager(0.016f, player);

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
            var dailies = player.dailydata.dailyentries;
            dailies.Clear();
            for (int i = 0; i < 4; i++)
            {
                dailies.Add(new DailyEntry(dailies, player, i));
            }
            dailies[0].MadeProgress(100);
            int coins = player.stats.GetGC();

            var screen = new DailyEventMenu(player);
            for (int i = 0; i < 30; i++)
            {
                screen.UpdateDailyEventMenu(0.1f, player);
            }
            Tap(player, new Vector2(512 + 300, 384 - 200));
            screen.UpdateDailyEventMenu(0.016f, player);

            Assert.Equal(coins + 2000, player.stats.GetGC());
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
                for (int i = 0; i < 30 && !closed; i++)
                {
                    closed = screen.UpdateSoundManager(player, 0.1f, null, null);
                }
                Assert.True(closed);
                DecksAndDungeons.Audio.MusicManager.MusicVol = 1f;
                Assert.True(new Player(0).LoadThisPlayer());
                Assert.Equal(0.6f, DecksAndDungeons.Audio.MusicManager.MusicVol, 3);
            }
            finally
            {
                DecksAndDungeons.Audio.MusicManager.MusicVol = before;
            }
        }
    }
}
