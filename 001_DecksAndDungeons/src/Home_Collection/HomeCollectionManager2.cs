/*
 * Runs the home screen: an AuctionWorld scene in Home mode, a gold "collection" button leading to
 * the collection view, a gold "basement" button, a close button, a sleeping "Zzzzz" bubble at
 * night and a popup for a locked basement. The constructor must run first, since it sets map
 * limits, the camera and world zoom before placing the buttons from the world origin. Each frame
 * UpdateHomeCollectionManager handles input and then DrawHomeCollectionManager renders. When
 * DebugFlags.IsPremiumPCVersion is set, a HomeRealTimeManager decides which single button is live
 * and drawn. Otherwise Up/Down moves COntrollerSelectedIndex between 0 (collection) and 1
 * (basement), and the close button returns to the overworld. Every screen change calls
 * Game1.SetNextGameState and then starts a screen fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Home_Collection.Storm;
using DecksAndDungeons.Home_Collection.RealTime;


namespace DecksAndDungeons.Home_Collection
{
    /// <summary>
    /// Owns the home screen's scene, buttons and timers; SleepTime drives the bubble cycle and
    /// COntrollerSelectedIndex starts at 0, so the collection button is the first controller
    /// selection.
    /// </summary>
    class HomeCollectionManager
    {
        DecksAndDungeons.AuctionHouse.AuctionWorld auctionworld;
        DecksAndDungeons.GenericUI.TextButton collection, basement;
        DecksAndDungeons.GenericUI.CloseButton close;
        DecksAndDungeons.GenericUI.SpeechBubble speechbubble;
        float SleepTime;
        HomePopUp homepopup;
        bool BasementIsLocked;

        GalvoVio.Buttons.ButtonRepeater repeater;
        int COntrollerSelectedIndex;

        HomeRealTimeManager homerealtimemanager;

        public HomeCollectionManager(Player player)
        {
            repeater = new GalvoVio.Buttons.ButtonRepeater();

            // Limits tile math to an 8 by 8 area from the origin for this screen.
            GamePlay.TileMath.SetMapLimits(new GalvoVio.Vector2Int(0, 0), new GalvoVio.Vector2Int(8, 8));



            homepopup = new HomePopUp();
            GamePlay.GamePlayManager.cameramanager = new GamePlay.Camera.CameraManager(false, false, false);
            // World zoom is 3 scaled by the screen reduction multiplier; the target is set to the
            // same value so the zoom starts at rest.
            Galvovio.WorldOriginandScale.Z = 3 * Galvovio.ScreenRationReductionMultiplier.Y;
            Galvovio.TargetWorldOriginandScale.Z = Galvovio.WorldOriginandScale.Z;



            auctionworld = new AuctionHouse.AuctionWorld( player, AuctionHouse.WORLDTHING.Home);



            collection = new GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(172), 150);
            basement = new GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(70), 150);

            basement.SetGold();
            collection.SetGold();

            basement.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), true);
            collection.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm),true);


            // The basement stays locked only while the first card draw tutorial is unfinished and
            // the player has no basement pets; a locked button is drawn at 0.2 alpha, and pressing
            // it shows the popup instead of changing state.
            if ((PlayerDir.PStats.TutorialsComplete[(int)TutorialType.DoFirstCardDraw] == false && player.petmonsters.BasementPets.Count == 0) )
            {
                basement.SetLockedAlpha(0.2f);
                BasementIsLocked = true;
            }

            close = new GenericUI.CloseButton();



            // Both buttons sit 65 world units right of the origin: collection 95 scaled units
            // above it and basement 80 below.
            collection.vLocation = GalvoVio.RenderMath.TranslateWorldSpaceToScreenSpace(new Vector2(Galvovio.WorldOriginandScale.X + 5 * 13, Galvovio.WorldOriginandScale.Y - 95 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            basement.vLocation = GalvoVio.RenderMath.TranslateWorldSpaceToScreenSpace(new Vector2(Galvovio.WorldOriginandScale.X + 5 * 13, Galvovio.WorldOriginandScale.Y + 80 * Galvovio.ScreenRatioUpwardsMultiplier.Y));

            bool shown= false;
            // The sleep bubble only exists if the stats report night at construction; by day
            // speechbubble stays null and all bubble timing in update and draw is skipped.
            if (player.stats.IsNightTime(false, out shown))
            {
                if(homerealtimemanager!=null && homerealtimemanager.AllowSleepZ()==false)
                {
                    speechbubble = null;
                }
                else
                {
                    speechbubble = new DecksAndDungeons.GenericUI.SpeechBubble("Zzzzz", 0.5f, true, 3);
                }
            }

            if (DebugFlags.IsPremiumPCVersion)
            {
                homerealtimemanager = new HomeRealTimeManager();
            }

        }

        /// <summary>
        /// In premium mode the real-time manager is updated first and then overrides the selection:
        /// -1 during a storm (neither button's Confirm check can match), 0 when the book can be
        /// read, 1 when the basement can be opened, and otherwise the previous index is kept.
        /// </summary>
        public void UpdateHomeCollectionManager(Player player, float DeltaTime)
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
              homerealtimemanager.UpdateHomeRealTimeManager(player, DeltaTime,auctionworld);
              
                if (homerealtimemanager.stormmanager != null)
                {
                    COntrollerSelectedIndex = -1;
                }
                else if (homerealtimemanager.CanReadBook == true)
                {
                    COntrollerSelectedIndex = 0;
                }
                else if (homerealtimemanager.CanOpenBasement == true)
                {
                    COntrollerSelectedIndex = 1;
                }
            }
            else
            {
                GalvoVio.Buttons.DirectionPressed dp;
                // The repeater turns held directions into repeated steps; Down only moves 0 to 1
                // and Up only moves 1 to 0, so the index stays clamped, and the click sound plays
                // only on a real move.
                if (repeater.UpdateMenuRepeats(DeltaTime, out dp, player.inputmap.HeldButtons[(int)DecksAndDungeons.PlayerDir.ButtonPressed.AnyRight],
                    player.inputmap.HeldButtons[(int)DecksAndDungeons.PlayerDir.ButtonPressed.AnyLeft],
                    player.inputmap.HeldButtons[(int)DecksAndDungeons.PlayerDir.ButtonPressed.AnyDown],
                    player.inputmap.HeldButtons[(int)DecksAndDungeons.PlayerDir.ButtonPressed.AnyUp], false))
                {
                    bool pressed = false;

                    if (dp == GalvoVio.Buttons.DirectionPressed.Down)
                    {
                        if (COntrollerSelectedIndex < 1)
                        {
                            COntrollerSelectedIndex++;
                            pressed = true;
                        }
                    }
                    else if (dp == GalvoVio.Buttons.DirectionPressed.Up)
                    {
                        if (COntrollerSelectedIndex > 0)
                        {
                            COntrollerSelectedIndex--;
                            pressed = true;
                        }
                    }
                    if (pressed == true)
                    {
                        DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.PopClick, -0.5f, 0.2f, 0f);
                    }
                }
            }
            
            auctionworld.UpdateAuctionWorld(DeltaTime);

            // A button fires on a pointer press or on controller Confirm while its index is
            // selected.
            if (collection.UpdateTextButton(player, Vector2.Zero, DeltaTime) || (GameFlags.IsUsingController && COntrollerSelectedIndex == 0 && player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm]))
            {
                Game1.SetNextGameState(GAMESTATE.CollectionViewSetUp);
                Game1.screenfade.BeginFade(true);
                SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0, 1, 0);
            }

            // The click sound plays before the lock check, so a locked basement still gives audio
            // feedback along with the popup.
            if (basement.UpdateTextButton(player, Vector2.Zero, DeltaTime) || (GameFlags.IsUsingController && COntrollerSelectedIndex == 1 && player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm]))
            {
                SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0, 1, 0);
                if (BasementIsLocked == true)
                {

                    homepopup.DoPopUp();
                }
                else
                {

                    Game1.SetNextGameState(GAMESTATE.BasementSetUp);
                    Game1.screenfade.BeginFade(true);

                }
            }

            if (DebugFlags.IsPremiumPCVersion == false)
            {
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                    Game1.screenfade.BeginFade(true);
                }
            }


            // Bubble cycle of 7 seconds: for the first second nothing is drawn or updated; from 1
            // to 6 the bubble is drawn and updated at 1% of DeltaTime; from 6 to 7 it is hidden.
            // Past 7 the timer resets and a fresh bubble is made, unless the real-time manager
            // disallows it, in which case the bubble is removed for good.
            if (speechbubble != null)
            {
                if (SleepTime > 1)
                {
                    speechbubble.UpdateSpeechBubble(DeltaTime * 0.01f); ;
                    if (SleepTime > 7)
                    {
                        SleepTime = 0;
                        if (homerealtimemanager != null && homerealtimemanager.AllowSleepZ() == false)
                        {
                            speechbubble = null;
                        }
                        else
                        {
                            speechbubble = new DecksAndDungeons.GenericUI.SpeechBubble("Zzzzz", 0.5f, true, 3);
                        }
                    }
                }
                SleepTime += DeltaTime;
            }

            // The popup is updated every frame but stays idle until DoPopUp gives it a lerper.
            homepopup.UpdateHomePopUp(DeltaTime, player);
        }
        public void DrawHomeCollectionManager()
        {
            // The scene is drawn first so the buttons, bubble and popup appear above it.
            auctionworld.DrawAuctionWorld();
            if (DebugFlags.IsPremiumPCVersion)
            {
                homerealtimemanager.DrawHomeRealTimeManager(auctionworld);
                // In premium mode at most one button is drawn, matching the selection forced
                // during update.
                if (homerealtimemanager.CanReadBook == true)
                {
                    collection.DrawTextButton(Vector2.Zero);
                }
                else if (homerealtimemanager.CanOpenBasement == true)
                {
                    basement.DrawTextButton(Vector2.Zero);
                }
            }
            else
            {
                close.DrawCloseButton(Vector2.Zero);
                // Controller selection is shown by forcing the hover state just before each button
                // draws.
                if (COntrollerSelectedIndex == 0 && GameFlags.IsUsingController)
                {
                    collection.MouseOver = true;
                }
                collection.DrawTextButton(Vector2.Zero);
                if (COntrollerSelectedIndex == 1 && GameFlags.IsUsingController)
                {
                    basement.MouseOver = true;
                }
                basement.DrawTextButton(Vector2.Zero);
            }

            if (speechbubble != null)
            {
                if (SleepTime > 1 && SleepTime < 6)
                {
                    // The bubble sits 65 world units left of the origin and 70 scaled units above
                    // it.
                    Vector2 ssl = GalvoVio.RenderMath.TranslateWorldSpaceToScreenSpace(new Vector2(Galvovio.WorldOriginandScale.X - 5 * 13, Galvovio.WorldOriginandScale.Y - 70 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
                    speechbubble.DrawSpeechBubble(AssetContainer.pointspritebatch03, ssl);
                }
            }
            homepopup.DrawHomePopUp();
        }

       
    }
    /// <summary>
    /// Slides a localized message box in from the right, holds it, then slides it off to the left.
    /// The lerper is non-null only while the popup is active.
    /// </summary>
    class HomePopUp
    {
        GenericUI.SimpleTextBox tbox;
        GalvoVio.LerpHandler_Float lerper;
        float Timerr;
        public HomePopUp()
        {


        }
        /// <summary>
        /// Text size is 3, or the best pixel-size match for 2 on premium. The box X is 512 + Value
        /// * 1024, so Value 1 puts it at 1536 (off to the right) and Value 0 at 512.
        /// </summary>
        public void DoPopUp()
        {
            float Size = 3;
            if (DebugFlags.IsPremiumPCVersion)
            {
                Size = GalvoVio.RenderMath.GetPixelSizeBestMatch(2);
            }
            tbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(632), 400, true, Size);
            lerper = new GalvoVio.LerpHandler_Float();

            // This lerp targets 0, which the update uses to detect that the box has arrived;
            // Timerr restarts so every call replays the popup.
            lerper.SetLerp(true, 1, 0, 3, false);
            Timerr = 0;
        }
        public void UpdateHomePopUp(float DeltaTime, Player player)
        {
            if (lerper != null)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                tbox.UpdateSimpleTextBox(DeltaTime, player);
                // Once the box rests at 0, a tap sets the timer to 2.9 so it starts leaving about
                // 0.1 seconds later.
                if (lerper.Value == 0 && lerper.TargetValue == 0)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                    {
                        Timerr = 2.9f;
                    }
                }
                // Without a tap, the leave starts 3 seconds after DoPopUp, counting the slide-in
                // time. The leave lerp targets -1, which puts the box at X -512.
                if (Timerr < 3)
                {
                    Timerr += DeltaTime;
                    if (Timerr >= 3)
                    {
                        lerper.SetLerp(false, 0, -1, 2, true);
                    }
                }

                // When the leaving lerp completes, the lerper is dropped, which hides the popup
                // and stops its updates.
                if (lerper.TargetValue == -1)
                {
                    if (lerper.IsComplete())
                    {
                        lerper = null;
                    }
                }
            }
        }

        public void DrawHomePopUp()
        {

            if (lerper != null)
            {


                tbox.DrawSimpleTextBox(new Vector2((512 + lerper.Value * 1024), 300));
            }
        }
    }

   

    
}
