/*
 * Runs the screen shown when a PvP event changes over: an optional banner announcing that the
 * event has ended, then a knight with a message and a button that starts an army upload.
 * EventFlipBanner picks one of three background images at random and shows a heading with a gold
 * paragraph under it. PVPEventFlipManager moves from the banner to the knight by fading a blackout
 * fully in, swapping phase, then fading it back out. Input is read only while the global screen
 * fade is at zero. Update and Draw branch on the same flags, so both must run each frame for what
 * is drawn to match what is clickable.
 */
using DecksAndDungeons.GenericUI;
using GalvoVio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI.CharacterAndText;
using GalvoVio.Localization;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Dungeon;

namespace DecksAndDungeons.PVPEventFlip
{
    class EventFlipBanner
    {
        GameObject BG;

        ScreenHeading header;
        SimpleTextHandler texty;
        public EventFlipBanner()
        {
            BG = new GameObject();
            // Next(0, 3) yields 0, 1 or 2, so each of the three 512x258 source rectangles is
            // equally likely; they share one size, so the scale below works for any of them.
            int Rand = Game1.Rnd.Next(0, 3);
            if (Rand == 0)
            {
                BG.DrawRect = new Rectangle(0, 1088, 512, 258);
            }
            else
            {
                if (Rand == 1)
                {
                    BG.DrawRect = new Rectangle(0, 1474, 512, 258);
                }
                else
                {
                    BG.DrawRect = new Rectangle(0, 1790, 512, 258);
                }
            }

            BG.SetDrawOriginToCentre();
            // The 512-wide source is scaled to 1024 reference units (a factor of 2), then reduced
            // by the screen-ratio multiplier; because the origin is centred, the image sits in the
            // middle of the reference screen.
            BG.scale = 1024f / (float)BG.DrawRect.Width;
            BG.scale *= Galvovio.ScreenRationReductionMultiplier.Y;
            BG.vLocation = Galvovio.ReferenceScreenRes * 0.5f;

            header = new ScreenHeading(Localization.GetText(1331), 1024f, false);
            texty = new SimpleTextHandler(Localization.GetText(1332), true, 0.9f, 3f);
        }

        /// <summary>
        /// Only the paragraph animation advances here; the tap that leaves the banner is handled by
        /// the manager.
        /// </summary>
        public void UpdateEventFlipBanner(float DeltaTime, Player player)
        {
            texty.UpdateSimpleTextHandler(DeltaTime);
        }

        public void DrawEventFlipBanner()
        {
            BG.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
            header.DrawScreenHeading(new Vector2(512f, 80f), 1f);
            // The gold colour is applied on every draw, just before the paragraph is drawn.
            texty.paragraph.linemaker.SetAllColours(ColourData.Gold);
            texty.DrawSimpleTextHandler(new Vector2(512f, 680f), 1f, true);
        }
    }

    class PVPEventFlipManager
    {
        BlackOut blackout;
        TitleScreen.BGImage background;
        PVPMainMenu.DungeonBuilder.UploadDungeon.UploadManager uploadmanager;
        TextButton button;
        CharacterAndTextManager ctext;

        CloseButton close;
        /// <summary>
        /// Set when the start button is pressed, in the same step that creates uploadmanager, so
        /// uploadmanager is non-null whenever this is true.
        /// </summary>
        bool Started;
        /// <summary>
        /// True when an army was already uploaded this event; the start button is then neither
        /// updated nor drawn, so only the close button remains.
        /// </summary>
        bool NewEventNotReady;
        /// <summary>
        /// Banner phase flag; once cleared it is never set again, so the banner shows at most once
        /// per screen.
        /// </summary>
        bool ShowingEventOver;

        EventFlipBanner eventflipbanner;
        public PVPEventFlipManager(Player player)
        {
            // The banner is the default phase; either check below skips it and opens directly on
            // the knight.
            ShowingEventOver = true;
            blackout = new BlackOut(768f);
            // The blackout starts fully transparent, which the banner phase needs before it will
            // accept a tap.
            blackout.SetAlpha(0f);
            player.pvpstuff.CheckEventForArchiving(player);

            eventflipbanner = new EventFlipBanner();

            background = new BGImage();
            background.SetAllColours(new Vector3(0.3f, 0f, 0.3f));
            NewEventNotReady = false;

            button = new TextButton(Localization.GetText(1061), 300f);
            string Text = Localization.GetText(1058);
            if (player.livestats.MakingNewTable)
            {
                background.SetAllColours(0.9f, 0.1f, 0.3f);
                ShowingEventOver = false;
                // The two texts are joined by a "~" character and passed to the knight as one
                // string.
                Text = Localization.GetText(1059) + "~" + Localization.GetText(1062);
            }
            // This check runs second, so when a new table is being made and an army was also
            // uploaded, its text replaces the one above and the start button is hidden.
            if (player.pvpstuff.GetHasUploadedArmyThisEvent())
            {
                ShowingEventOver = false;
                Text = Localization.GetText(1060);
                NewEventNotReady = true;
                background.SetAllColours(0.9f, 0.1f, 0.3f);
            }
            ctext = new CharacterAndTextManager(CharacterType.PVPKnight, Text, 0.7f, GameFlags.GetTextBubbleSize(true));

            close = new CloseButton();
            button.vLocation = new Vector2(800f, 700f);
        }


        public void UpdatePVPEventFlipManager(float DeltaTime, Player player)
        {
            blackout.UpdateColours(DeltaTime);

            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);

            if (ShowingEventOver)
            {
                eventflipbanner.UpdateEventFlipBanner(DeltaTime, player);
                if (Game1.screenfade.fAlpha == 0f)
                {
                    // A target alpha of 0 means no fade has been requested yet, so a released tap
                    // (X > 0) starts the blackout toward 1.
                    if (blackout.fTargetAlpha == 0f)
                    {
                        if (player.player.touchinput.ReleaseTapArray[0].X > 0f)
                        {
                            blackout.SetAlpha(false, 0.3f, 0f, 1f);
                        }
                    }
                    else
                    {
                        // Exact equality with 1 delays the swap until the blackout covers the
                        // screen, hiding the jump from banner to knight; the fade is then reversed
                        // from 1 to 0.
                        if (blackout.fAlpha == 1f)
                        {
                            ShowingEventOver = false;
                            background.SetAllColours(0.9f, 0.1f, 0.3f);
                            blackout.SetAlpha(false, 0.3f, 1f, 0f);
                        }
                    }
                }
            }
            else
            {

                if (Game1.screenfade.fAlpha == 0f)
                {
                    // The knight phase accepts input only once the blackout is fully clear, so
                    // nothing is clickable during the reveal.
                    if (blackout.fAlpha == 0f)
                    {
                        
                        if (!Started)
                        {
                            ctext.UpdateCharacterAndTextManager(DeltaTime, true);

                            if (!NewEventNotReady)
                            {
                                if (button.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                                {
                                    Started = true;
                                    uploadmanager = new PVPMainMenu.DungeonBuilder.UploadDungeon.UploadManager(player, true);
                                }
                            }
                        }

                        

                        // This runs right after Started is set, so the new upload manager gets its
                        // first update in the same frame as the button press.
                        if (Started)
                        {
                            // When the upload manager reports done, the next state depends on
                            // whether an upload is now recorded: the PvP menu if so, level select
                            // if not.
                            if (uploadmanager.UpdateUploadManager(DeltaTime, player))
                            {
                                if (player.pvpstuff.GetHasUploadedArmyThisEvent())
                                {
                                    Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
                                     Game1.screenfade.BeginFade(true);
                                }
                                else
                                {
                                    Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);
                                    Game1.screenfade.BeginFade(true);
                                }
                            }
                        }
                        // The close button works before any upload starts (null manager) or while
                        // the manager is not waiting; Draw uses the same condition, so the button
                        // is hidden exactly when it cannot be pressed.
                        if (uploadmanager == null || !uploadmanager.IsWaiting)
                        {
                            if (close.UpdateCloseButton(Vector2.Zero, player))
                            {
                                Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);
                                Game1.screenfade.BeginFade(true);
                            }
                        }
                    }
                }

            }
        }

        public void DrawPVPEventFlipManager()
        {
            // The background is drawn first and the blackout last, so the blackout covers
            // everything else during a fade.
            background.DrawBGImage();

            if (ShowingEventOver)
            {
                // The particles are updated in every phase but drawn only behind the banner.
                TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointspritebatch, 0.6f, 1f);
                eventflipbanner.DrawEventFlipBanner();
            }
            else
            {
                if (Started)
                {
                    uploadmanager.DrawUploadManager();
                }
                else
                {
                    ctext.DrawCharacterAndTextManager(new Vector2(100f, 600f), AssetContainer.pointspritebatch03,false);

                    if (!NewEventNotReady)
                    {
                        button.DrawTextButton(Vector2.Zero, 1f);
                    }
                }

                if (uploadmanager == null || !uploadmanager.IsWaiting)
                {
                    close.DrawCloseButton(Vector2.Zero, 1f);
                }
                    
            }
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);

        }
    }
}
