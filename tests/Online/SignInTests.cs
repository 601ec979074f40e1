using DecksAndDungeons;
using DecksAndDungeons.Settings;
using Xunit;
using static Tests.Online.ClanEventTests;

namespace Tests.Online
{
    [Collection("Game")]
    public class SignInTests : OnlineTest
    {
        static string SignInRowText(SettingsManager settings)
        {
            return (string)Field(GameStart.SignInRow(settings), "WriteTis");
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
            Assert.Equal(GalvoVio.Localization.Localization.GetText(1263), SignInRowText(settings));

            // The next start, in a new run: no sign-in yet, the account comes from the save.
            SignIn.SignInService.GooglePlayGames.SignOut();
            Game1 next = GameStart.StartTo(GAMESTATE.TitleScreen);
            Assert.Equal(pix, GameStart.PlayerOf(next).socialmanager.GetUser().GetPixUID(out signedIn));
            RunTo(next, GAMESTATE.SettingsSetUp, () => Game1.gamestate == GAMESTATE.Settings);
            Assert.Equal(GalvoVio.Localization.Localization.GetText(1263), SignInRowText((SettingsManager)Field(Field(next, "gamestatemanager"), "settingsmanager")));
        }
    }
}
