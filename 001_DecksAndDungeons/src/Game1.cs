using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Android.App;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using DecksAndDungeons.Utils;
using SpringIAP;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Data.Core;
using DecksAndDungeons.Settings;
using Spring.Data.Core;
using Spring.Comms;
using Spring.Data.Social;
using DecksAndDungeons.DungeonTiles;
using GalvoVio.Rendering;
using GalvoVio.Input;
using TRC_Helper;
using DecksAndDungeons.AppleDemo;
using DecksAndDungeons.Server;
using Android.OS;

namespace DecksAndDungeons
    //this is the game class
    //this is where everything will be intitalised 
    //ie: (initialize, load content,update, draw).
    //this is similar to the app.cs in the windows project
{
    /// <summary>
    /// Root game class for the Android build. Static members hold state shared across the game:
    /// content managers, the colour cycler, screen fade, the game state triple and the hosting
    /// activity.
    /// </summary>
    class Game1 : Microsoft.Xna.Framework.Game
    {
        //delcaring graphics device manager
        public GraphicsDeviceManager graphics;

        /// <summary>
        /// Build number exposed to the rest of the game as a plain int.
        /// </summary>
        static internal int VersionNumber = 67;
        /// <summary>
        /// One shared Random, so callers draw from a single sequence instead of each seeding their
        /// own.
        /// </summary>
        static internal Random Rnd = new Random();

        //new content managers for both sfx and music
        static internal ContentManager MusicMngr;
        /// <summary>
        /// Separate from the main Content manager and from MusicMngr, so each set of loaded assets
        /// can be unloaded without dropping the others.
        /// </summary>
        static internal ContentManager SFXMngr;

        //declaring gamestate manager to handle gamestate changes
        GameStateManager gamestatemanager;

        //player and list of players
        Player[] players;

        //declaring time manager used around the entire game world
        static internal GalvoVio.Time.DateTimeManager timemanager;

        //declaring refference to deltatime
        float DeltaTime;

        //declairing CLSColour
        static internal DecksAndDungeons.Utils.CLSColour ClsCLR;

        //singleton-esq rectangle to place stuff on that doesn't exist visually but wants to simply set colours willy nilly
        static internal Rectangle WhitePixelRect = new Rectangle(1, 1, 1, 1);

        static internal GalvoVio.ScreenFade screenfade;

        #region gamestate stuff
        /// <summary>
        /// Current, previous and queued states. Only nextgamestate is private, so the queued state
        /// is set and read through SetNextGameState and GetNextGameState.
        /// </summary>
        static internal GAMESTATE gamestate;
        static internal GAMESTATE Previousgamestate;
        static private GAMESTATE nextgamestate;
        static internal bool ForceSwitchToNextGameState = false;
        #endregion

        bool TRCMainJustChanged;
        public float timeFromStart;

        /// <summary>
        /// Must be assigned before Initialize runs, because the IAP manager is initialised with it
        /// there and Update calls Finish on it when quitting.
        /// </summary>
        static internal Android.App.Activity refMainActivity;

        //gets next game state
        static internal GAMESTATE GetNextGameState()
        {
            return nextgamestate;
        }
        //sets next game state
        static internal void SetNextGameState(GAMESTATE _nextgamestate)
        {
            nextgamestate = _nextgamestate;
        }

        bool WasAppInBackgroundForAdverts;

        public Game1()
        {
            //sets graphics to the game window
            graphics = new GraphicsDeviceManager(this);
            //sets directory of all the referenced content for the game
            Content.RootDirectory = "Content";

            //we use our screenres class to initialize current and virtual aspectratios and to calculate scale based on this
            DecksAndDungeons.Utils.ScreenRes.initializeScreenRes(graphics, GraphicsDevice);

            timeFromStart = 0;
        }

        //intitalize the whole game world here by declaring and initalizing all our managers
        //this will always run first, right after the constructor method (=> );
        protected override void Initialize()
        {
            // Runs first in Initialize because it needs refMainActivity and nothing else set up
            // below.
            SpringIAP.SpringIAPManager.Instance.Init(refMainActivity);

            //Create two content managers for both music and sfx
            MusicMngr = new ContentManager(Services, "Content");
            SFXMngr = new ContentManager(Services, "Content");

            GalvoVio.Initialization.InitializeGalvoVio(GraphicsDevice);
            GalvoVio.Initialization.InitializeGalvovioRendering(graphics, Window);
            // Also called at the end of every Update, so the resolution read here is only the
            // starting value.
            GalvoVio.Initialization.GetScreenResolution(GraphicsDevice);

            //tell asset container to load assets here
            AssetContainer.LoadAssets(Content);

            //initialize all other managers here in like order

            //Game state manager intitalized
            gamestatemanager = new GameStateManager();

            //declare and intitalize players
            GameVariables.InitializeGameVariables(ref players);

            //make the mosue visible
            IsMouseVisible = true;

            // Needs players filled by InitializeGameVariables just above. players[0] supplies the
            // language for the alert overlay.
            TRC_Helper.TRC_Main.InitializeTRC_Helper(WhitePixelRect, players[0].stats.GetLanguage(), false);

            base.Initialize();
        }

        /// <summary>
        /// Static entry called during the splash screen rather than from Initialize. In the Apple
        /// demo build its flags are set before any service starts.
        /// </summary>
        static internal void InitializeDuringSplash(Player[] players)
        {
            if (DebugFlags.IsAppleDemoVersion)
            {
                AppleDemoHelper.SetAppleDemoFlags();
            }

            // With SkipServer set, the core, social and game data workers are never started. The
            // admin comm manager and social manager below still initialise.
            if (!DebugFlags.SkipServer)
            {
                //run base entry points for the core services
                Spring.Data.Core.Entry.InitializeDataAndWorkers();
                Spring.Data.Social.Entry.InitializeDataAndWorkers();
                DecksAndDungeons.Data.Core.Entry.InitializeDataAndWorkers();
            }

            // Only players[0] is registered with the admin comm manager.
            DecksAndDungeons.Server.AdminCommManager.Instance.Init(players[0], DebugFlags.server);

            GameVariables.InitializeSocialManager();

        }

        // this is where we load our content (graphics item, sound etc)
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            AssetContainer.spriteBatch = new SpriteBatch(GraphicsDevice);

            // Seven batches, begun and ended together in DrawSplitScreen. Each one is a separate
            // draw layer with its own blend and sampler state.
            AssetContainer.pointspritebatchGameplayLayer02 = new SpriteBatch(GraphicsDevice);

            AssetContainer.pointspritebatch = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatch03 = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointBlendBatch02 = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointBlendBatch04 = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatch05 = new SpriteBatch(GraphicsDevice);
        }

        protected override void UnloadContent()
        {
        }

        // the main update loop.  fixedupdate (respond to events such as input) - (physics), update (frame update) - (enemy logic, game logic), draw
        protected override void Update(GameTime gameTime)
        {
            // Pumps server messages before anything else, and also while paused on the premium PC
            // build, so comms keep flowing when the window is inactive.
            if (!DebugFlags.SkipServer)
            {
                SpringCommManager.Singleton.PumpAndDump();
            }

            //update delta time
            DeltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            timeFromStart += DeltaTime;
            GameFlags.RefDeltaTime = DeltaTime;

            // Time still accumulates into timeFromStart and RefDeltaTime before this early return,
            // so an inactive premium PC window keeps counting time but skips game logic.
            if (DebugFlags.IsPremiumPCVersion && IsActive == false)
            {
                return;
            }

            if (GameVariables.QuitNextFrame)
            {
                // Exit and Finish do not stop the rest of this frame. Update continues to the end
                // after they are called.
                Exit();
                refMainActivity.Finish();
            }

            // When the overlay reports true, the local DeltaTime is zeroed for the colour cycler
            // and the game states. GalvoVio and players still get GameFlags.RefDeltaTime, which
            // keeps the real frame time.
            if(TRC_Helper.TRC_Main.UpdateTRCMain(DeltaTime,AssetContainer.springFont, ref TRCMainJustChanged, players[0].player))
            {
                DeltaTime = 0;
            }
            this.IsMouseVisible = GameFlags.IsUsingMouse;

            // Only acts on the frame the overlay changed, then clears the flag so the exit check
            // runs once.
            if (TRCMainJustChanged)
            {
                TRCMainJustChanged = false;
                if(TRC_Helper.TRC_Main.GetExitResult() == TRC_Helper.MessageRenderer.ExitResult.Quit)
                {
                    TRC_Helper.TRC_Main.BusyCheck.DeactvateBusyControllerCheck();
                }
            }

            ClsCLR.UpdateCLSColour(DeltaTime);

            //update everything in galvovio
            GalvoVio.Main.Updates.UpdateEveryFrame(GameFlags.RefDeltaTime, GraphicsDevice);

            DecksAndDungeons.Utils.WideScreen.UpdateOnSettingSCreenRes(GraphicsDevice);

            //update everything in our own game
            UpdateEveryFrameVGame(players[0], graphics);

            // update gamestate
            gamestatemanager.UpdateGameStateManager(DeltaTime, players, Content, SpringIAP.SpringIAPManager.Instance,
                graphics,GraphicsDevice);

            // Re-reads the screen resolution after the game states have run and then rebuilds the
            // ratio, so any resolution change made this frame is picked up.
            GalvoVio.Initialization.GetScreenResolution(GraphicsDevice);
            GalvoVio.RenderMath.SetUpScreenRatio();

            base.Update(gameTime);
        }



        // the drawing for XNA and monogame is always done after the update function
        //gametime keeps track of how much time has passed in the game world. Calculated with respect to the previous call to Draw in the game loop
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(ClsCLR.GetColour());

            // update wide screen
            DecksAndDungeons.Utils.WideScreen.UpdateOnSettingSCreenRes(GraphicsDevice);

            DrawSplitScreen();

            base.Draw(gameTime);
            // Runs after base.Draw, so the frame is complete before the screenshot status is
            // updated.
            players[0].socialmanager.screenshotmanager.UpdatescreenshotstatusAfterBaseDraw(GraphicsDevice);//delayed so screenshot works
        }

        protected override void OnActivated(Object sender, EventArgs args)
        {
            // On resume, audio and the GalvoVio resume event come back before the admin manager is
            // told the app resumed.
            base.OnActivated(sender, args);

            MusicManager.ResumedApplication();
            SoundEffectsManager.OnGameActivated();
            GalvoVio.Events.SystemResume.OnSystemResumeFromSuspended();

            DecksAndDungeons.Server.AdminCommManager.Instance.OnAppResumed();
       }

        protected override void OnDeactivated(Object sender, EventArgs args)
        {
            base.OnDeactivated(sender, args);

            SoundEffectsManager.OnGameDeactivated();
            GalvoVio.Events.SystemResume.OnSystemEnterBackground();
            MusicManager.OnMinimise();

            DecksAndDungeons.Server.AdminCommManager.Instance.OnAppPaused();

            // The Apple demo resets its player state whenever the app goes to the background.
            if (DebugFlags.IsAppleDemoVersion) //hard resrt the demo to the famous 2 decks
            {
                AppleDemoHelper.ResetFromFresh( players);
            }
        }

        public void UpdateEveryFrameVGame(Player player, GraphicsDeviceManager graphics)
        {
            // A future-save load attempt is only reported once the splash screen is over. The flag
            // is then cleared so the alert appears once.
            if (PlayerLiveStats.TriedToLoadFutrueSaveFromDisc && gamestate != GAMESTATE.SplashScreen)
            {
                PlayerLiveStats.TriedToLoadFutrueSaveFromDisc = false;
                TRC_Helper.TRC_Main.CreateAlert(TRC_Helper.MessageRenderer.Alert.AlertType.SaveVersionFromFuture, "", "");
            }
            // Reset before players update each frame, so the flag only reflects rendering
            // requested during this frame.
            GameFlags.InfoRenderedThisFrame = false;
            for (int Iter = 0; Iter < players.Length; Iter++)
            {
                players[Iter].UpdateGamePlayer(GameFlags.RefDeltaTime);
            }

            // SystemHasJustResumed is set by the resume event and consumed here once. Only player
            // 0's behaviour is resumed.
            if (GalvoVio.Events.SystemResume.SystemHasJustResumed)
            {
                players[0].playerbehaviour.Resume();
                GalvoVio.Events.SystemResume.SystemHasJustResumed = false;
            }

           //update Music Mangager
            MusicManager.UpdateMusic(DeltaTime, ref MusicMngr);
            SoundEffectsManager.CleanSoundEffects(DeltaTime);
        }

        public void DrawSplitScreen()
        {
            // Counts viewports so that, on dual-screen platforms, the first one gets 960x540 and
            // every later one gets 640.5x360.
            int viewPortNum = 0;
            foreach (Viewport viewport in GalvoVio.Rendering.SplitScreenControler.viewports)
            {
                if (FlagSettings.PlatformIsDualScreen)
                {
                    if (viewPortNum == 0)
                    {
                        GalvoVio.Game1.ScreenResolution = new Vector2(960, 540);
                    }
                    else
                    {
                        GalvoVio.Game1.ScreenResolution = new Vector2(640.5f, 360);
                    }
                    GalvoVio.RenderMath.SetUpScreenRatio();
                }
                // All seven batches are begun before any drawing, so the game state and overlay
                // code can draw into any layer in any order. Deferred mode means nothing reaches
                // the screen until End.
                AssetContainer.pointspritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.pointspritebatchGameplayLayer02.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.pointBlendBatch02.Begin(SpriteSortMode.Deferred, BlendState.Additive, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.pointspritebatch03.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.pointBlendBatch04.Begin(SpriteSortMode.Deferred, BlendState.Additive, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.pointspritebatch05.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);

                //Draw current gamestate
                gamestatemanager.DrawGameStateManager(players[0], DeltaTime);
                DecksAndDungeons.Utils.WideScreen.DrawWideSCreen();
                TRC_Helper.TRC_Main.DrawTRC_Main(AssetContainer.springFont, AssetContainer.SpriteSheet,AssetContainer.pointspritebatch05);
                viewPortNum++;
                // The End order sets the layer order: point base, gameplay layer 02, additive 02,
                // layer 03, additive spriteBatch, additive 04, then 05. The alert overlay drawn
                // into 05 therefore ends up on top.
                AssetContainer.pointspritebatch.End();
                AssetContainer.pointspritebatchGameplayLayer02.End();
                AssetContainer.pointBlendBatch02.End();
                AssetContainer.pointspritebatch03.End();
                AssetContainer.spriteBatch.End();
                AssetContainer.pointBlendBatch04.End();
                AssetContainer.pointspritebatch05.End();
            }
        }
    }
}
