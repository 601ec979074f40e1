/*
 * Runs the top level of the tracker screen. It owns the tracker character, the background world,
 * the action UI, an optional monster selector and an optional advert player, and moves them with
 * one shared lerper whose value times 1024 gives the horizontal offset. The constructor sets the
 * scene's dungeon, clear colour and camera, and starts a slide from x 1024 to 0. While an advert
 * plays, only the advert is updated. Otherwise the character, selector and UI are updated, and any
 * change of tracker state is handled by rebuilding the character and UI from the player.
 */
namespace DecksAndDungeons.Tracker
{
    using DecksAndDungeons.Tracker.TrackerScreenUI;
    using DecksAndDungeons.ADplayer;
    using DecksAndDungeons.Overworld.ShortCuts;
    using DecksAndDungeons.PlayerDir;
    using DecksAndDungeons.PlayerDir.Tracker;
    using DecksAndDungeons.DungeonTiles;
    using DecksAndDungeons.Tracker.TrackerGirl;
    using DecksAndDungeons.GamePlay;
    using DecksAndDungeons.GenericUI;
    using Microsoft.Xna.Framework;
    using GalvoVio;
    using Game1 = DecksAndDungeons.Game1;
    using GalvoVio.Camera;

    class TrackerViewManager
    {

        TrackerGirlManager trackergirl;
        TrackerWorld trackerworld;
        CloseButton close;
        LerpHandler_Float lerper;
        TrackerScreenUIManager uimana;

        TDAdvertPlayer tdadvertplayer;
        TrackThisSelector monstercollectionmain;

        public TrackerViewManager(Player player)
        {
            GameFlags.SelectedDungeon = DungeonName._01_TheImpossibleTower;
            lerper = new LerpHandler_Float();
            // Starts at 1, with the content one screen to the right, and moves to 0. It only
            // advances while the tracker character is on its last line.
            lerper.SetLerp(true, 1.0f, 0.0f, 3.0f);
            close = new CloseButton();
            trackergirl = new TrackerGirlManager(player);
            trackerworld = new TrackerWorld();

            uimana = new TrackerScreenUIManager(player);
            float scale = 3;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetNearestPerfectPixelZoom(2, false, false);
            }

            // The components are divided by 255 to give colour values from 0 to 1.
            Game1.ClsCLR.SetAllColours(new Vector3(80, 171, 73) / 255);

            // Places the camera at tile column 12 plus 16 pixels and at row 5 scaled by
            // ScreenRatioUpwardsMultiplier.Y, with scale as the third component.
            CameraManager.HardSetCameraPosition(new Vector3(12 * TileMath.TileSize + 16, 5 * TileMath.TileSize * Galvovio.ScreenRatioUpwardsMultiplier.Y, scale), false);
        }

        public void UpdateTrackerViewManager(float DeltaTime, Player player)
        {
            // An active advert takes over the whole update and returns early, so the rest of the
            // screen stays frozen.
            if (tdadvertplayer != null)
            {
                tdadvertplayer.UpdateAdvertPlayer(DeltaTime);

                if (tdadvertplayer.IsWaiting == false)
                {
                    if (tdadvertplayer.WasSuccess)
                    {
                        AnnalyticsEvents.AdvertFunnel_TrackerShortenSuccess(player);

                        player.trackerinfo.WatchAdvert(player);
                        tdadvertplayer = null;
                        // Rebuilt so the action button reflects the advert just watched.
                        uimana = new TrackerScreenUIManager(player);
                    }
                    else
                    {

                        bool Pressed0 = player.player.touchinput.ReleaseTapArray[0].X > 0;
                        bool Pressed1 = player.inputmap.PressedThisFrame[0];
                        bool Pressed2 = player.inputmap.PressedThisFrame[1];

                        // After a failure or timeout, the player dismisses the result with a tap
                        // or either of the first two input presses. Slot 1 is cleared so that
                        // press is used up here.
                        if (Pressed0 || Pressed1 || Pressed2)
                        {
                            if (tdadvertplayer.WasTimeout)
                            {
                                AnnalyticsEvents.AdvertFunnel_TrackerShortenTimeOut(player);
                            }
                            else
                            {
                                AnnalyticsEvents.AdvertFunnel_TrackerShortenFail(player);
                            }

                            player.inputmap.PressedThisFrame[1] = false;
                            tdadvertplayer = null;
                        }
                    }
                }

                return;
            }

            // True means the timed hunt has finished, so both views are rebuilt from the new
            // state.
            if (trackergirl.UpdateTrackerGirlManager(DeltaTime, player))
            {
                trackergirl = new TrackerGirlManager(player); // repeat to update it

                uimana = new TrackerScreenUIManager(player);
            }

            if (monstercollectionmain != null)
            {
                if (monstercollectionmain.UpdateTrackThisSelector(DeltaTime, player, new Vector2( lerper.Value * 1024, 0)))
                {
                    lerper.SetLerp(false, 0.0f, 0.0f, 3.0f, true);
                }
                // Once the lerper reads 0, the selector is dropped and the character and UI are
                // rebuilt so they show any hunt that was just started.
                if (lerper.Value == 0.0f)
                {
                    monstercollectionmain = null;
                    trackergirl = new TrackerGirlManager(player); // repeat to update it
                    uimana = new TrackerScreenUIManager(player);
                }
            }

            uimana.UpdateTrackerScreenUIManager(player, lerper.Value, DeltaTime,ref tdadvertplayer, out bool WentToMonsterSelect);

            if (WentToMonsterSelect)
            {
                trackergirl.ShutUp();
                monstercollectionmain = new TrackThisSelector(player);
                // Slides toward -1: the main view moves to x -1024, and the selector, drawn at
                // offset + 1024, reaches x 0.
                lerper.SetLerp(false, 0.0f, -1.0f, 3.0f, true);
            }


            trackerworld.UpdateTrackerWorld(DeltaTime);

            // The close button works only after the character's last line and once the slide has
            // settled at 0. It returns to the overworld with a fade.
            if (trackergirl.IsOnLastLine)
            {
                lerper.UpdateLerpHandler(DeltaTime);

                if (lerper.Value == 0 && close.UpdateCloseButton( Vector2.Zero, player))
                {
                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                    Game1.screenfade.BeginFade(true);
                }
            }
        }

        public void DrawTrackerViewManager()
        {
            trackerworld.DrawTrackerWorld();
            trackergirl.DrawTrackerGirlManager(new Vector2(lerper.Value * 1024, 0));

            uimana.DrawTrackerScreenUIManager(lerper.Value);
            close.DrawCloseButton(new Vector2(lerper.Value * 1024, 0), 1.0f);

            if (monstercollectionmain != null)
            {
                monstercollectionmain.DrawTrackThisSelector(new Vector2(lerper.Value * 1024, 0));
            }

            // Drawn last so the advert covers everything else.
            if (tdadvertplayer != null)
            {
                tdadvertplayer.DrawAdvertPlayer();
            }
        }
    }
    
}
