/*
 * Shows a one-off message from the Mum character on a notification screen with a background, a
 * heading and a close button, and goes to overworld setup when closed. The message comes from the
 * static SayThis, which must be set before construction. The constructor reads it and then clears
 * it, so each message is shown only once.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using GalvoVio.Localization;

namespace DecksAndDungeons.NotificationState
{
    class NotificationStateManager
    {
        internal static string SayThis = "";
        CharacterAndTextManager character;
        CloseButton close;
        ScreenHeading heading;
        BGImage bgimage;
        public NotificationStateManager ()
        {
            character = new CharacterAndTextManager(Characters.CharacterType.Mum, SayThis, 0.7f, GameFlags.GetTextBubbleSize(true), false);
            SayThis = "";
            bgimage = new BGImage();
            character.Location = new Vector2(100f, 600f);
            heading = new ScreenHeading(Localization.GetText(659), 256f, false);
            close = new CloseButton();
        }
        public void UpdateNotificationStateManager (Player player, float DeltaTime)
        {
            // Input is handled only while the screen fade alpha is exactly 0, so neither the text
            // nor the close button reacts mid-fade.
            if (Game1.screenfade.fAlpha == 0f)
            {
                character.UpdateCharacterAndTextManager(DeltaTime, true);
                
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                    Game1.screenfade.BeginFade(true);
                }
            }
        }
        public void DrawNotificationStateManager ()
        {
            // The background is drawn first so the character, close button and heading sit on top
            // of it.
            bgimage.DrawBGImage();
            character.DrawCharacterAndTextManager(Vector2.Zero, AssetContainer.pointspritebatch03, false);
            close.DrawCloseButton(Vector2.Zero, 1f);
            heading.DrawScreenHeading(new Vector2(192f, 80f), 1f);
        }
    }
}
