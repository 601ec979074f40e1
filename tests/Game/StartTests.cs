using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Settings;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons;
using GalvoVio.Time;
using Microsoft.Xna.Framework;
using Spring.UI;
using ServerStandIn;
using Xunit;

// Game1 and the save folder are shared by the whole program, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs Game1 as MainActivity starts it, one frame at a time, until the state asked for.
    /// </summary>
    static class GameStart
    {
        /// <summary>
        /// Kept, not disposed: GalvoVio keeps the game's content for the text that later tests
        /// measure, as the one game of a real start does.
        /// </summary>
        static readonly List<Game1> Started = new List<Game1>();

        internal static Game1 StartTo(GAMESTATE state, double seconds = 15)
        {
            // A save asked for by an earlier test's purchase would run before the splash loads.
            global::SpringIAP.SpringIAPManager.Instance.SetWaitingToSave(false);
            Game1.refMainActivity = new DecksAndDungeon_Android.MainActivity();
            Game1 game = new Game1();
            Started.Add(game);
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                game.RunOneFrame();
            }
            while (watch.Elapsed.TotalSeconds < seconds && Game1.gamestate != state);
            return game;
        }

        /// <summary>
        /// Points the save folder at the game's own (StorageTests points it elsewhere) and empties
        /// it, so the next start makes a new player.
        /// </summary>
        internal static void ClearSaves()
        {
            GalvoVio.Reader.SaveFolder = Path.Combine(System.Environment.CurrentDirectory, "Saves");
            if (Directory.Exists(GalvoVio.Reader.SaveFolder))
            {
                Directory.Delete(GalvoVio.Reader.SaveFolder, true);
            }
        }

        /// <summary>
        /// A new player as GameVariables makes it, with no game running, on the device's time.
        /// </summary>
        internal static Player NewPlayer()
        {
            Player[] players = null;
            GameVariables.InitializeGameVariables(ref players);
            Game1.timemanager = new GalvoVio.Time.DateTimeManager();
            return players[0];
        }

        /// <summary>
        /// Runs test while the game's time queries (DateTimeManager.TimeURL) go to the time
        /// stand-in, on a free port.
        /// </summary>
        internal static void WithServerTime(Action test)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            HttpListener time = StandInServer.StartTime(url);
            string before = DateTimeManager.TimeURL;
            try
            {
                DateTimeManager.TimeURL = url;
                test();
            }
            finally
            {
                DateTimeManager.TimeURL = before;
                time.Stop();
            }
        }

        /// <summary>
        /// A player past the lessons: every done-flag the game records, up to the last of them
        /// (PillTutorial2), is set, and no lesson is running.
        /// </summary>
        internal static void PassTheLessons()
        {
            for (int i = 0; i <= (int)TutorialType.PillTutorial2; i++)
                PStats.TutorialsComplete[i] = true;
            TutorialManager.ActiveTutorial = TutorialType.None;
        }

        internal static Player PlayerOf(Game1 game)
        {
            return ((Player[])typeof(Game1).GetField("players", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game))[0];
        }

        /// <summary>
        /// Signs the player in as a player does, in the started game: Settings, the Sign in row, and
        /// a tap on the platform's icon on the social panel's sign-in page, which the sign-in
        /// stand-in answers. Leaves the settings screen open on that page; gives the settings screen.
        /// </summary>
        internal static SettingsManager SignInThroughSettings(Game1 game)
        {
            object page = OpenPageFromSettings(game, SettingsButton.SignIn, "loginManager", out SettingsManager settings);
            Assert.Equal(SubPanelState.SOCIAL_LOGIN, SpringUI_Main.Instance.GetState());
            object icon = ((System.Collections.IList)Online.ClanEventTests.Field(Online.ClanEventTests.Field(page, "loginManager"), "serviceIcons"))[0];
            TapOn(game, settings, ((GalvoVio.GameObject)icon).vLocation);
            // The game saves the account on the frame after the sign-in.
            game.RunOneFrame();
            return settings;
        }

        /// <summary>
        /// Settings, and a tap on this row, which opens the social panel on a page; runs until the
        /// page has slid in with its manager (this field of the page) up. Gives the page.
        /// </summary>
        internal static object OpenPageFromSettings(Game1 game, SettingsButton row, string manager, out SettingsManager settings)
        {
            object gsm = Online.ClanEventTests.Field(game, "gamestatemanager");
            Online.ClanEventTests.RunTo(game, GAMESTATE.SettingsSetUp, () => Game1.gamestate == GAMESTATE.Settings);
            settings = (SettingsManager)Online.ClanEventTests.Field(gsm, "settingsmanager");
            object menu = Online.ClanEventTests.Field(settings, "settingsmain");
            SettingsMainButtons rows = (SettingsMainButtons)Online.ClanEventTests.Field(menu, "settingsmainbuttons");
            Online.ClanEventTests.Run(game, () => ((GalvoVio.Lerp.LerpHandler_FloatArray)Online.ClanEventTests.Field(rows, "lerparray")).IsComplete());
            TapOn(game, settings, SettingsRow(settings, row).vLocation);

            object page = null;
            Online.ClanEventTests.Run(game, () => Online.ClanEventTests.Field(menu, "springUImanager") != null
                && ((GalvoVio.LerpHandler_Float)Online.ClanEventTests.Field(page = Online.ClanEventTests.Field(SpringUI_Main.Instance, "subPanel"), "lerper")).Value == 0
                && Online.ClanEventTests.Field(page, manager) != null);
            return page;
        }

        /// <summary>
        /// The settings screen's row for this button.
        /// </summary>
        internal static TextButton SettingsRow(SettingsManager settings, SettingsButton row)
        {
            SettingsMainButtons rows = (SettingsMainButtons)Online.ClanEventTests.Field(Online.ClanEventTests.Field(settings, "settingsmain"), "settingsmainbuttons");
            return ((TextButton[])Online.ClanEventTests.Field(rows, "textbuttons"))[Array.IndexOf(rows.settingss, row)];
        }

        /// <summary>
        /// A finger put down and lifted at this point, as the settings screen's update reads it, then
        /// the game's next frame, with the finger up.
        /// </summary>
        internal static void TapOn(Game1 game, SettingsManager settings, Vector2 at)
        {
            Player player = PlayerOf(game);
            player.player.touchinput.MultiTouchTouchLocations[0] = at;
            player.player.touchinput.ReleaseTapArray[0] = at;
            settings.UpdatSettingsManager(0.016f, player, null, null);
            game.RunOneFrame();
        }
    }

    [Collection("Game")]
    public class StartTests
    {
        [Fact]
        public void FirstStartSavesANewPlayerAndMovesFromSplashToTitleAndTheNextStartLoadsIt()
        {
            GameStart.ClearSaves();
            // As in a fresh process: an earlier test's start may have loaded a save.
            Player.HasCompletedFileLoad = false;
            Game1 first = GameStart.StartTo(GAMESTATE.TitleScreen);
            Assert.Equal(GAMESTATE.TitleScreen, Game1.gamestate);
            Assert.True(GalvoVio.Reader.DoesFileExist(Player.FileNameForSave));
            Assert.False(Player.HasCompletedFileLoad);

            // A new player's tap on the title screen starts the tower intro.
            Player player = GameStart.PlayerOf(first);
            TitleScreenManager title = new TitleScreenManager();
            player.inputmap.PressedThisFrame[(int)ButtonPressed.StartPause] = true;
            title.UpdateTitleScreenManager(player, 0.016f);
            Assert.Equal(GAMESTATE.TowerIntroSetUp, Game1.GetNextGameState());

            GameStart.StartTo(GAMESTATE.TitleScreen);
            Assert.Equal(GAMESTATE.TitleScreen, Game1.gamestate);
            Assert.True(Player.HasCompletedFileLoad);
        }

        [Fact]
        public void ASaveAndBackupThatBothFailToLoadStartANewPlayerAndMoveToTitle()
        {
            GameStart.ClearSaves();
            Directory.CreateDirectory(GalvoVio.Reader.SaveFolder);
            string save = Path.Combine(GalvoVio.Reader.SaveFolder, Player.FileNameForSave);
            File.WriteAllText(save, "damaged");
            File.WriteAllText(GalvoVio.Reader.GetBackupFileName(save), "damaged");
            GameStart.StartTo(GAMESTATE.TitleScreen);
            Assert.Equal(GAMESTATE.TitleScreen, Game1.gamestate);
            // The new player is saved over the damaged save.
            Assert.NotEqual("damaged", File.ReadAllText(save));
        }

        [Fact]
        public void ABackupOnlySaveThatLoadsFalseStartsANewPlayer()
        {
            GameStart.ClearSaves();
            // A save older than version 7 is refused by LoadThisPlayer without throwing.
            GalvoVio.Writer old = new GalvoVio.Writer(GalvoVio.Reader.GetBackupFileName(Player.FileNameForSave), false);
            old.WriteInt("i", 3);
            old.Close();
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Assert.Equal(GAMESTATE.TitleScreen, Game1.gamestate);
            // The refused save is replaced by a new player, with the game's own id.
            GameStart.PlayerOf(game).socialmanager.GetUser().GetThisSocialPair(MainVariables.ThisGame, out bool found);
            Assert.True(found);
        }
    }
}
