/*
 * Checks that a Google sign-in and a cloud save survive a restart of the game. Both tests clear
 * saves first so each begins as a new player, then sign in through the settings' social panel.
 * They then start a second Game1 to see what the save or the cloud copy brings back. Private
 * screen state is read with Field, so the string names here must match the game's field names.
 */
using DecksAndDungeons;
using DecksAndDungeons.Settings;
using Xunit;
using static Tests.Online.ClanEventTests;

namespace Tests.Online
{
    [Collection("Game")]
    public class SignInTests : OnlineTest
    {
        /// <summary>
        /// Reads the text the sign-in row draws from the row's WriteTis field.
        /// </summary>
        static string SignInRowText(SettingsManager settings)
        {
            return (string)Field(GameStart.SettingsRow(settings, SettingsButton.SignIn), "WriteTis");
        }

        [Fact]
        public void SignInOnTheSocialPanelShowsOnTheSettingsRowAndTheNextStartKeepsTheAccount()
        {
            GameStart.ClearSaves();
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            SettingsManager settings = GameStart.SignInThroughSettings(game);
            string pix = player.socialmanager.GetUser().GetPixUID(out bool signedIn);
            Assert.True(signedIn);

            // The panel closed by the back button, the rows are built again.
            player.inputmap.PressedThisFrame[(int)DecksAndDungeons.PlayerDir.ButtonPressed.Back] = true;
            settings.UpdatSettingsManager(0.016f, player, null, null);
            Assert.Null(Field(Field(settings, "settingsmain"), "springUImanager"));
            // After sign-in the row shows localized text 1263; the same id is checked again after
            // the restart.
            Assert.Equal(GalvoVio.Localization.Localization.GetText(1263), SignInRowText(settings));

            // The next start, signed out: the account comes from the save.
            SignIn.SignInService.GooglePlayGames.SignOut();
            Game1 next = GameStart.StartTo(GAMESTATE.TitleScreen);
            // The out value is not checked here; only the id read back from the save must match.
            Assert.Equal(pix, GameStart.PlayerOf(next).socialmanager.GetUser().GetPixUID(out signedIn));
            RunTo(next, GAMESTATE.SettingsSetUp, () => Game1.gamestate == GAMESTATE.Settings);
            Assert.Equal(GalvoVio.Localization.Localization.GetText(1263), SignInRowText((SettingsManager)Field(Field(next, "gamestatemanager"), "settingsmanager")));
        }

        /// <summary>
        /// Settings' Cloud save row, and a tap on the page's button: 0 Save to cloud, 1 Load from cloud.
        /// </summary>
        static void TapCloudSave(Game1 game, int button)
        {
            object page = GameStart.OpenPageFromSettings(game, SettingsButton.CloudSave, "cloudSaveManager", out SettingsManager settings);
            object buttons = Field(Field(Field(page, "cloudSaveManager"), "buttonsContainer"), "ButtonList");
            GameStart.TapOn(game, settings, ((System.Collections.Generic.List<Spring.UI.ButtonNew.newButtonBase>)buttons)[button].Location);
        }

        [Fact]
        public void ASaveToCloudIsSentAtPauseAndTheNextStartStillSignedInRestoresItFromTheComparison()
        {
            GameStart.ClearSaves();
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            GameStart.SignInThroughSettings(game);
            // An achievement reached while signed in is taken.
            player.stats.TotalMonsersEverCaught = 1;
            DecksAndDungeons.Utils.AchievementScrubber.ScrubAllAchievements(player);
            Assert.Empty(player.socialmanager.GetUser().Achievements.GetUnsubmitted(Spring.Comms.SocialType.Google));

            TapCloudSave(game, 0);
            // Calls the Android activity's non-public OnPause by reflection, standing in for the
            // app going to the background; the save to cloud is sent at this point.
            typeof(DecksAndDungeon_Android.MainActivity).GetMethod("OnPause", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Game1.refMainActivity, null);
            // Winning a battle and saving locally after the upload makes the local save differ
            // from the cloud copy: the local save has 1 win, the cloud copy 0.
            player.stats.BattlesWon++;
            player.SaveThisPlayer();

            Game1 next = GameStart.StartTo(GAMESTATE.TitleScreen);
            Assert.True(GameStart.PlayerOf(next).socialmanager.GetIsSignedIn(Spring.Comms.SocialType.Google));
            // As in a new process, no popup is left from the last run (the save's).
            Spring.UI.Popup.PopupQueueManager.Singleton.ClearPopupQueue();
            TapCloudSave(next, 1);
            // Index 1 of the comparison popup's panels is the cloud copy; tapping it chooses that
            // copy.
            object cloud = ((object[])Field(Field(Spring.UI.Popup.PopupQueueManager.Singleton, "CurrentPopup"), "comparisonPanels"))[1];
            // Waits for the panel's lerp value to reach 0 before its Location is read for the tap.
            Run(next, () => ((GalvoVio.LerpHandler_Float)Field(cloud, "lerper")).Value == 0);
            GameStart.TapOn(next, (SettingsManager)Field(Field(next, "gamestatemanager"), "settingsmanager"), (Microsoft.Xna.Framework.Vector2)Field(cloud, "Location"));
            // Choosing the cloud copy restarts the game at once through the splash screen.
            Assert.Equal(GAMESTATE.SplashScreen, Game1.gamestate);
            Run(next, () => Game1.gamestate == GAMESTATE.TitleScreen);
            // 0 battles won shows the cloud copy replaced the local save that had 1.
            Assert.Equal(0, GameStart.PlayerOf(next).stats.BattlesWon);
            // Cleared so no popup carries into the next test.
            Spring.UI.Popup.PopupQueueManager.Singleton.ClearPopupQueue();
        }
    }
}
