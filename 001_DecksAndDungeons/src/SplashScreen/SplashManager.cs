/*
 * Runs the splash screen: it draws the logo and, once no fade is running and a few frames have
 * been drawn, does one-time start-up work, then waits for input or time before moving on to the
 * title screen. The start-up loads player 0 from its save, falling back first to the backup file
 * and then to a fresh Player. It saves the result, initialises a player that was not loaded, and
 * loads assets. RenderCounter is advanced only by DrawSplashManager, so loading cannot begin until
 * those draws have happened.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;


namespace DecksAndDungeons.SplashScreen
{
    class SplashManager
    {
        SplashLogo splashlogo;
        bool Exiting;
        bool LoadedAssets;
        /// <summary>
        /// Sum of DeltaTime while no fade is active; passing 3 is a fallback way to leave.
        /// </summary>
        float Timer;

        int RenderCounter;

        public SplashManager()
        {
            this.splashlogo = new SplashLogo();

            Game1.gamestate = GAMESTATE.SplashScreen;
            Game1.ClsCLR.SetAllColours(1, 1, 1);
            this.Exiting = false;
            this.LoadedAssets = false;
        }

        public void UpdateSplashManager(Player[] players, ContentManager contentmanager, float DeltaTime, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {

            


            if (Game1.screenfade.FadeActive == false)
            {
                // Timer counts from before the load, so a slow load can already have it past 3 by
                // the time the exit is checked.
                this.Timer += DeltaTime;
                if (LoadedAssets == false && RenderCounter > 3)             // give the first 3 frames the chance to be rendered, after loading the player the first time takes a bit of time which pauses the game.  
                {

                    // just loaded from cloud initializes game variables after loading - hence stop it happening here. 
                    if (DecksAndDungeons.Utils.CloudSaveUtil.JustLoadedFromCloud == false)
                    {
                        Game1.InitializeDuringSplash(players);
                    }
                    
                    // LoadedAssets makes this block run only once and opens the exit check below.
                    LoadedAssets = true;
                    Game1.timemanager = new GalvoVio.Time.DateTimeManager();
                    bool HasLoadedPlayerFromFile = false;
                    bool savefileexists = GalvoVio.Reader.DoesFileExist(Player.FileNameForSave);
                    bool TempFileExist = GalvoVio.Reader.DoesFileExist(GalvoVio.Reader.GetBackupFileName(Player.FileNameForSave));
                    // Nothing is loaded unless DebugFlags.LoadGame is set and the main file, the
                    // backup file or both exist.
                    if ((savefileexists || TempFileExist) && DebugFlags.LoadGame)
                    {
                        bool OutputSaveOldTemp = false;

                        // if for some reason it fails to load 

                        try
                        {
                            // try using the normal save first
                            bool UseTempFileName = (!savefileexists) && TempFileExist;
                            // The backup is used only when the main file is missing: main absent
                            // and backup present makes UseTempFileName true.
                            HasLoadedPlayerFromFile = players[0].LoadThisPlayer(UseTempFileName);
                            // Records that the backup was used and loaded successfully, so it is
                            // written back as the main save below.
                            OutputSaveOldTemp = UseTempFileName && HasLoadedPlayerFromFile;
                        }
                        catch
                        {
                            DecksAndDungeons.AnnalyticsEvents.FirstLoadCrash();
                            HasLoadedPlayerFromFile = false;
                            try
                            {        // if that failed use the backup file. 
                                if (GalvoVio.Reader.DoesFileExist(GalvoVio.Reader.GetBackupFileName(Player.FileNameForSave)))
                                {
                                    // If this returns false, OutputSaveOldTemp stays false and the
                                    // player is initialised as new further down.
                                    bool LoadedBackup = players[0].LoadThisPlayer(true);
                                    DecksAndDungeons.AnnalyticsEvents.SecondLoadRecovered(players[0]);
                                    OutputSaveOldTemp = LoadedBackup;
                                }
                                else
                                {
                                    DecksAndDungeons.AnnalyticsEvents.SecondLoadnoFile();
                                }
                            }
                            catch
                            {
                                // something terriblly wrong, the save file is corrupt)
                                DecksAndDungeons.AnnalyticsEvents.SecondLoadLoadCrash();
                                // Both loads threw, so a new Player(0) with empty input is used;
                                // HasLoadedPlayerFromFile is false, so it is initialised and saved
                                // below.
                                players[0] = new Player(0);
                                players[0].inputmap.ClearAllInput(players[0]);
                            }
                        }

                        // saves the player 
                        if (OutputSaveOldTemp)
                        {
                            players[0].SaveThisPlayer(false, false);           // if loading the backup file - make it save to the main file straight away. 
                        }
                        else if (HasLoadedPlayerFromFile)
                        {
                            players[0].SaveThisPlayer(false, true);
                        }

                        if (OutputSaveOldTemp)
                        {
                            // A recovered backup counts as a load, so it is not re-initialised
                            // below.
                            HasLoadedPlayerFromFile = true;
                        }
                        
                        DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.Menu_Splash, 0f);
                        Player.HasCompletedFileLoad = true;
                    }
             
                    

                    // Covers missing save files, LoadGame being off, and failed loads: a new
                    // player is set up and saved at once.
                    if (HasLoadedPlayerFromFile == false)
                    {
                        players[0].InitialzePlayerOnNotLoading();
                        players[0].SaveThisPlayer(false);
                    }


                    // session started annalytics are after loading, as the player may have purchased premium. 
                    AnnalyticsEvents.StartedSession(players[0]);


                    if (DebugFlags.IsAppleDemoVersion)
                    {
                        DecksAndDungeons.AppleDemo.AppleDemoHelper.AppleDemoFreeStuff(players[0]);
                    }


                    // Assets load after the player is settled, so LoadAssetsDuringSplash gets the
                    // final players[0].
                    AssetContainer.LoadAssetsDuringSplash(contentmanager, players[0], graphics, _GraphicsDevice);
               
                    GameVariables.CheckSocialLoginsOnLoad(players[0]);
                  

                    // reset this flag from the cloud save
                        DecksAndDungeons.Utils.CloudSaveUtil.JustLoadedFromCloud = false;

                  
                }

                // this wait for the player to tap before execiting 
                if (LoadedAssets == true)
                {
                 


                    // The exit is checked only when touch input and its tap array both exist.
                    if (players[0].player.touchinput != null && players[0].player.touchinput.MultiTouchTapArray != null)
                    {
                        // Leaving starts on a tap in the first slot (X of 0 or more), on Timer
                        // above 3, or on StartPause pressed this frame.
                        if (players[0].player.touchinput.MultiTouchTapArray[0].X >= 0 || this.Timer > 3 || players[0].inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.StartPause] == true)
                        {
                            // Exiting makes the fade, the state change and the new
                            // ServerRequestManager happen only once, even though the condition
                            // stays true on later frames.
                            if (!this.Exiting)
                            {
                                this.Exiting = true;
                                Game1.screenfade.BeginFade(true, 0.0f);
                                Game1.SetNextGameState(GAMESTATE.TitleScreenSetUp);
                    
                                        DecksAndDungeons.GameStateManager.servercalls = new DecksAndDungeons.Server.SeverQueue.ServerRequestManager();
                                
                            }
                        }
                    }
                }

            }
        }

        public void DrawSplashManager()
        {
            this.splashlogo.DrawSplashLogo();

            // Counted after each draw, so the load gate RenderCounter > 3 opens after four drawn
            // frames.
            RenderCounter++;
        }
        
    }
}
