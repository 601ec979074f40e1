/*
 * Checks the tracker's home screen and its monster picker. The first test prepares a ready tracker
 * on the player, opens the home screen through its set-up state and taps Play Now. The second
 * builds the picker for a player with no pets. Both reset the static flags they touch in finally
 * blocks, because statics outlive each test in the shared "Game" collection.
 */
using DecksAndDungeons;
using DecksAndDungeons.Characters;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Tracker;
using DecksAndDungeons.Tracker;
using Xunit;
using static Tests.Online.ClanEventTests;

namespace Tests.Online
{
    [Collection("Game")]
    public class TrackerTests : OnlineTest
    {
        /// <summary>
        /// Starts from the set-up state and asserts the home screen is active before handing back
        /// its manager.
        /// </summary>
        static TrackerViewManager OpenTracker(Game1 game)
        {
            RunTo(game, GAMESTATE.TrackerHomeSetUp, null, 1);
            Assert.Equal(GAMESTATE.TrackerHome, Game1.gamestate);
            return (TrackerViewManager)Field(Field(game, "gamestatemanager"), "trackerviewmanager");
        }

        /// <summary>
        /// Puts a released tap at (x, y) for exactly one update, then resets it to (-1, -1) so
        /// later updates see no tap.
        /// </summary>
        static void TapAt(Player player, TrackerViewManager tracker, float x, float y)
        {
            player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(x, y);
            tracker.UpdateTrackerViewManager(0.016f, player);
            player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(-1, -1);
        }

        [Fact]
        public void AReadyTrackersPlayNowStartsTheHuntAndUsesATry()
        {
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            player.trackerinfo.HasBeenRevealed = true;
            player.trackerinfo.StartTracking(CharacterType.Cacodemon, DenSize.Medium, player);
            // Marked ready directly, so Play Now is offered without waiting for the tracker.
            player.trackerinfo.IsReadyForBattle = true;
            try
            {
                TapAt(player, OpenTracker(game), 870, 650);

                Assert.Equal(GAMESTATE.GamePlaySetUp, Game1.GetNextGameState());
                Assert.True(PlayerLiveStats.IsDoingTracker);
                // The hunt is expected to carry DenSize.Small, not the Medium given to
                // StartTracking, and to leave one try.
                Assert.Equal(DenSize.Small, player.trackerinfo.trackingthisden);
                Assert.Equal(1, player.trackerinfo.GetTriesLeft());
            }
            finally
            {
                PlayerLiveStats.IsDoingTracker = false;
                Game1.SetNextGameState(GAMESTATE.None);
            }
        }

        [Fact]
        public void TheMonsterPickerOpensForAPlayerWhoHasCaughtNothing()
        {
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            // Every pet status entry is set to -1, the state this test treats as nothing caught.
            System.Array.Fill(player.petmonsters.PetStatus, -1);
            try
            {
                GameFlags.IsUsingController = true;
                var picker = new DecksAndDungeons.Tracker.TrackerScreenUI.TrackThisSelector(player);

                // The first update is expected to return false with the pointer at (0, 0).
                Assert.False(picker.UpdateTrackThisSelector(0.016f, player, Microsoft.Xna.Framework.Vector2.Zero));
            }
            finally
            {
                GameFlags.IsUsingController = false;
            }
        }
    }
}
