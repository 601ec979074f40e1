/*
 * Shows a waiting screen while the game asks the time manager for server time, then reports the
 * result with a character speech bubble. The first check waits 3 seconds. If the query finishes,
 * the result is checked; if it is still running after 10 seconds, the screen gives up. Both
 * failure paths add a Retry button that slides in and a close button. Retry restarts the query and
 * the wait. Close moves to the static GoBackToTheGameState, which callers such as the store set
 * before switching here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.TitleScreen;

namespace DecksAndDungeons.InternetTimeStatus
{
    class InternetTimeStatusManager
    {
        /// <summary>
        /// Static and never set here. A caller must set it before this screen's close button is
        /// used, or it keeps whatever value it last had.
        /// </summary>
        internal static GAMESTATE GoBackToTheGameState;
        ScreenHeading screenheading;
        CharacterAndTextManager character;

        /// <summary>
        /// Seconds spent in the current wait. It starts at the field default of 0 and is reset on
        /// each retry.
        /// </summary>
        float Timer;
        TextButton Retry;
        bool Waiting;
        BGImage bgimage;

        LerpHandler_Float lerper;

        CloseButton close;

        public InternetTimeStatusManager()
        {
            bgimage = new BGImage();

            screenheading = new ScreenHeading(GalvoVio.Localization.Localization.GetText(1333), 500f);

            bool isServerTime;
            // Starts the first time query; the result is not read until the update code checks it
            // at least 3 seconds later.
            Game1.timemanager.GetDateTimeNow(out isServerTime, true);

            Waiting = true;
            character = new CharacterAndTextManager(CharacterType.Gonky, GalvoVio.Localization.Localization.GetText(1334), 0.6f, GameFlags.GetTextBubbleSize(true));
        }
        public void UpdateInternetTimeStatusManager(float DeltaTime, Player player)
        {
            if(Waiting)
            {
                Timer += DeltaTime;
                // Nothing is checked for the first 3 seconds, so the waiting message shows even
                // when the query returns quickly.
                if (Timer > 3f)
                {
                    if (Game1.timemanager.isQueryingForServerDateTime == false)
                    {
                        bool isServerTime;
                        // Called with false once the query has finished, and the out flag reports
                        // whether server time was obtained.
                        Game1.timemanager.GetDateTimeNow(out isServerTime, false);
                        if(isServerTime == false)
                        {
                            close = new CloseButton();
                            Retry = new TextButton(GalvoVio.Localization.Localization.GetText(67), 200f);
                            Retry.vLocation = new Vector2(900, 650f);
                            lerper = new LerpHandler_Float();
                            lerper.SetLerp(true, 1f, 0f, 3f, false);
                            character = new CharacterAndTextManager(CharacterType.Gonky, GalvoVio.Localization.Localization.GetText(1335), 0.8f, GameFlags.GetTextBubbleSize(true));
                        }
                        else
                        {
                            // Server time was obtained, so the screen offers only a close button
                            // and a message, with no retry.
                            close = new CloseButton();
                            //we should never see this screen
                            character = new CharacterAndTextManager(CharacterType.Gonky, GalvoVio.Localization.Localization.GetText(1336), 0.6f, GameFlags.GetTextBubbleSize(true));
                        }
                        Waiting = false;
                    }
                    else
                    {
                        // If the query is still running after 10 seconds, the screen shows the
                        // same retry and close buttons as a failed query, with a separate message.
                        if(Timer > 10f)
                        {
                            Retry = new TextButton(GalvoVio.Localization.Localization.GetText(67), 200f);
                            Retry.vLocation = new Vector2(900, 650f);
                            lerper = new LerpHandler_Float();
                            lerper.SetLerp(true, 1f, 0f, 3f, false);
                            close = new CloseButton();
                            Waiting = false;
                            character = new CharacterAndTextManager(CharacterType.Gonky, GalvoVio.Localization.Localization.GetText(1337), 0.6f, GameFlags.GetTextBubbleSize(true));
                        }
                    }
                }
            }
            else
            {
                if (Retry != null)
                {
                    lerper.UpdateLerpHandler(DeltaTime);
                    // Retry only responds once its slide-in lerp has reached exactly 0.
                    if (lerper.Value == 0f && Retry.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                    {
                        bool isserverTime;
                        // Starts a new query with the same argument as the constructor and goes
                        // back to the waiting state, removing both buttons.
                        Game1.timemanager.GetDateTimeNow(out isserverTime, true);
                        Timer = 0f;
                        Retry = null;
                        close = null;
                        Waiting = true;
                        character = new CharacterAndTextManager(CharacterType.Gonky, GalvoVio.Localization.Localization.GetText(1334), 0.6f, GameFlags.GetTextBubbleSize(true));
                    }
                }
                // Close is checked after retry. After a retry it is null, so it cannot fire on the
                // same frame.
                if (close != null && close.UpdateCloseButton(Vector2.Zero, player))
                {
                    Game1.SetNextGameState(GoBackToTheGameState);
                    Game1.screenfade.BeginFade(true);
                }
            }

            character.UpdateCharacterAndTextManager(DeltaTime, true);

            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);
        }
        public void DrawInternetTimeStatusManager()
        {
            bgimage.DrawBGImage();

            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointspritebatch);

            screenheading.DrawScreenHeading(new Vector2(512f, 80f), 1f);
            character.DrawCharacterAndTextManager(new Vector2(100f, 600f), AssetContainer.pointspritebatch, false);

            if(close != null)
            {
                close.DrawCloseButton(Vector2.Zero, 1f);
            }
            if(Retry != null)
            {
                // The Retry button is drawn shifted right by lerper.Value * 1204, so it slides
                // into place as the value reaches 0.
                Retry.DrawTextButton(new Vector2(lerper.Value * 1204f, 0f));
            }
        }
    }
}
