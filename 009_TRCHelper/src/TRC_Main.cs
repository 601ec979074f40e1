/*
 * Static entry point that sets up the helper's message renderer, busy checks and notifications,
 * and drives them from the game's update and draw loops. InitializeTRC_Helper must run first,
 * because update and draw return early until it has. SetAssetsOnLoad must supply the font before
 * CreateAlert is used, since alerts get the stored font. Each update either advances an open
 * message or, when none is open, polls the busy-message manager. Notifications update and draw
 * every frame regardless of messages.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Localization;
using GalvoVio.Rendering;
using GalvoVio.Text;
using System;
using TRC_Helper.BusyMessages;
using TRC_Helper.MessageRenderer;
using TRC_Helper.MessageRenderer.Alert;
using TRC_Helper.Notifications;

namespace TRC_Helper
{
    public class TRC_Main
    {
        internal static Message_Renderer messageRenderer;
        public static BusyMessageManager BusyCheck;
        internal static Language language;
        internal static Rectangle WhitePixelRectangle;
        static bool HasBeenInitialized = false;
        static SpringFont gamefontRef;
        public static NotificationManager notificationmanager;



        /// <summary>
        /// UseUSRegionTranslation is copied into GameFlags here. This must happen before the first
        /// French or Spanish lookup, because GetText caches those tables with whichever wording the
        /// flag chose.
        /// </summary>
        public static void InitializeTRC_Helper(Rectangle WhitePixelRect, Language language, bool UseUSRegionTranslation = false)
        {
            WhitePixelRectangle = WhitePixelRect;
            BusyCheck = new BusyMessageManager();
            HasBeenInitialized = true;
            messageRenderer = new Message_Renderer();
            notificationmanager = new NotificationManager();
            GameFlags.UseUSRegionTranslation = UseUSRegionTranslation;
        }
        public static void SetAssetsOnLoad(SpringFont gamefont)
        {
            // A null font is rejected here rather than failing later inside alert or message
            // drawing.
            if (gamefont == null)
            {
                throw new Exception("THE FONT CANNNOT BE NULL");
            }
            gamefontRef = gamefont;
        }

        public static void SetLanguage(Language _language)
        {
            language = _language;
        }

        public static void CreateAlert(AlertType alerttype, string Head = "", string Body = "")
        {
            AlertHandler.SetUpAlert(alerttype, messageRenderer, gamefontRef, Head, Body);
        }

        public static ExitResult GetExitResult()
        {
            return Message_Renderer.exitResult;
        }

        /// <summary>
        /// Returns true when a message was open at the start of this frame, so the caller can tell
        /// one is on screen. StateJustChanged is only ever set to true, on the frame the message
        /// closes; resetting it is left to the caller.
        /// </summary>
        public static bool UpdateTRCMain(float DeltaTime, SpringFont gamefont, ref bool StateJustChanged, GalvoVio.Player.Player player)
        {
            if (!HasBeenInitialized)
            {
                return false;
            }
            bool returnME = false;
            if (messageRenderer.IsActive)
            {
                messageRenderer.UpdateMessageRenderer(DeltaTime);
                returnME = true;
                if (!messageRenderer.IsActive)
                    StateJustChanged = true;
            }
            else
            {
                // The busy-message manager is not polled while a message is showing.
                BusyCheck.UpdateBusyMessageManager(messageRenderer,gamefont);
            }
            notificationmanager.UpdateNotificationManager(DeltaTime, player, gamefont);
            return returnME;
        }

        public static void DrawTRC_Main(SpringFont font, Texture2D SpriteSheet, SpriteBatch TopLayerSpriteBatch)
        {
            if (!HasBeenInitialized) { return; }
            if (messageRenderer.IsActive)
                messageRenderer.DrawMessageRenderer(font, SpriteSheet, TopLayerSpriteBatch);
            // Notifications are drawn after the message, into the same sprite batch.
            notificationmanager.DrawNotificationManager(font,SpriteSheet,TopLayerSpriteBatch);
        }
    }
    public class GameFlags
    {
        public static float DefaultFontSize = 1.25f;
        public static bool UseUSRegionTranslation = false;
        /// <summary>
        /// Japanese multiplies text scale by 1.5, so 2.5 becomes 3.75; every other language returns
        /// the value unchanged.
        /// </summary>
        public static float GetTextScale(float currentValue)
        {
            switch (TRC_Main.language)
            {
                case Language.English:
                    return currentValue;
                case Language.Japanese:
                    return currentValue * 1.5f;
                default:
                    return currentValue;
            }
        }
    }
    class TextSettings
    {
        public static float LineHeightMultiplier = 1f;
    }
}
