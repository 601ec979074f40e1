/*
 * Shows text notifications one at a time as a translucent black banner that slides in from the top
 * edge. NotificationManager keeps a first-in, first-out list of NotificationInfo items and reuses
 * a single Notification. The next item is pulled when the current banner reports it has slid out,
 * or on the next update after an add while nothing is showing. A float lerp between -1 (hidden
 * above the screen) and 0 (fully shown) drives the slide. Both drawing and the tap test read that
 * lerp, and they share vSCale, which DrawNotification rewrites each frame.
 */
using GalvoVio;
using GalvoVio.Player;
using GalvoVio.Rendering;
using GalvoVio.Text;
using System.Collections.Generic;

namespace TRC_Helper.Notifications
{
    class Notification
    {
        public ParagraphTeletext paragraph;
        string MasterText;
        Microsoft.Xna.Framework.Vector2 Position;
        float HeightOfParagraph;
        public bool NotificationIActive = false;
        GameObject NotificationFrame;
        GameObject textobjetc;
        Microsoft.Xna.Framework.Vector2 vSCale;
        /// <summary>
        /// The lerp value is the banner's offset in units of its own height: -1 puts it one height
        /// above the top edge, and 0 puts it at the top edge.
        /// </summary>
        LerpHandler_Float lerper;
        string Txt;

        public Notification()
        {
            lerper = new LerpHandler_Float();
            // Starts parked at -1, so DrawNotification skips drawing until the first activation.
            lerper.SetLerp(true, -1, -1, 3f, false);
            NotificationFrame = new GameObject();
            NotificationFrame.DrawRect = TRC_Main.WhitePixelRectangle;
            // Banner size. Y is rewritten on every draw, and the value left by the last draw is
            // also the tap hit height in UpdateNotification.
            vSCale = new Microsoft.Xna.Framework.Vector2(1024f,80);
            NotificationFrame.SetAllColours(0, 0, 0);
            NotificationFrame.SetAlpha(0.7f);
            textobjetc = new GameObject();
        }

        /// <summary>
        /// Clears the exit state, resets the 4-second timer, starts the -1 to 0 slide-in and lays
        /// out the new text. Calling it again reuses this object for the next item.
        /// </summary>
        public void ActivateNotification(NotificationInfo _NotificationInfo, SpringFont gamefont)
        {
            NotificationIActive = true;
            IsExiting = false;
            AutoExitTimer = 4;
            Txt = _NotificationInfo.MainText;
            lerper.SetLerp(false, -1, 0, 3f, true);
            MasterText = _NotificationInfo.MainText;
            SetUp(gamefont);
        }
        float AutoExitTimer;
        bool IsExiting;
        /// <summary>
        /// Returns true only once the slide-out has reached -1, which tells the manager it may show
        /// the next item. It returns false while inactive, sliding in, fully shown, or still
        /// sliding out.
        /// </summary>
        public bool UpdateNotification(float DeltaTime,Player player)
        {
            if (NotificationIActive)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                if (!IsExiting)
                {
                    // Taps and the timer wait for the slide-in to finish. The test is exact
                    // equality, so the lerp value must land on 0.
                    if (lerper.Value == 0)
                    {
                        // A tap closes the banner when its X is positive and its Y lies within the
                        // height last set by DrawNotification, scaled by the screen ratio.
                        // Otherwise the timer counts down: with DeltaTime 1/60 it runs out after
                        // 240 frames.
                        if (player.touchinput.MultiTouchTapArray[0].X > 0 && player.touchinput.MultiTouchTapArray[0].Y < vSCale.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y)
                        {
                            Exit();
                        }
                        else
                        {
                            AutoExitTimer -= DeltaTime;
                            if (AutoExitTimer <= 0)
                            {
                                Exit();
                            }
                        }
                    }
                }
                else
                {
                    if (lerper.Value == -1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The IsExiting guard stops repeated calls from restarting the 0 to -1 slide-out.
        /// </summary>
        private void Exit()
        {
            if (!IsExiting)
            {
                IsExiting = true;
                lerper.SetLerp(false, 0, -1, 3f, true);
            }
        }
        private void SetUp(SpringFont gamefont)
        {
            paragraph = new ParagraphTeletext(false);
            // The wrap width shrinks as the text scale grows. For example, textscale 4 gives
            // divisor 0.75 and a landscape width of 390*0.75 = 292.5, while portrait ignores the
            // divisor and uses 180 times the portrait width multiplier.
            float textscale = OrientationMath.GetScaleToMatchRotation(4f, false);
            float divivsor = 3f / textscale;
            float maxWidth = 210f * divivsor;
            if (!Orientation.IsLandscape)
            {
                maxWidth = 180f * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                textobjetc.vLocation.X = 20;
            }
            else
            {
                maxWidth = 390f * divivsor;
                textobjetc.vLocation.X = 20;
            }
            paragraph.SetUpParagraph(gamefont, MasterText, maxWidth, textscale, TextSettings.LineHeightMultiplier);
            paragraph.AutoCompleteParagraph();
            HeightOfParagraph = paragraph.GetHeightOfParagraph();
        }
        public void DrawNotification(SpringFont gamefont,Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteBatch TopLayerSpriteBatch)
        {
            // Nothing is drawn while the lerp is parked at -1.
            if (lerper.Value > -1)
            {
                vSCale = new Microsoft.Xna.Framework.Vector2(1024f, 100);
                // The frame is drawn 100 high and offset by 100*lerp, so at lerp -0.5 its top sits
                // at y = -50.
                NotificationFrame.Draw(TopLayerSpriteBatch, SpriteSheet, new Microsoft.Xna.Framework.Vector2(0, vSCale.Y * lerper.Value), vSCale);
                // After the frame is drawn, vSCale.Y becomes the text's slide distance. Landscape
                // scales 100 by the screen ratio; portrait uses 60 times the portrait multiplier
                // and puts the text 20 units down. The next UpdateNotification also uses this
                // reduced value as the tap height.
                if (Orientation.IsLandscape)
                {
                    vSCale.Y *= Galvovio.ScreenRationReductionMultiplier.Y;
                }
                else
                {
                    vSCale.Y = 60;
                    vSCale.Y *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    textobjetc.vLocation.Y = 20;
                }
                paragraph.DrawParagraphTeletext(gamefont, TopLayerSpriteBatch, textobjetc.vLocation + new Microsoft.Xna.Framework.Vector2(0, vSCale.Y * lerper.Value),false);
            }
        }
    }
    public class NotificationInfo
    {
        public NotificationInfo(string _MainText,NotificationType type = NotificationType.Generic)
        {
            MainText = _MainText;
            // For FriendNotOnSpringServer, a fixed explanatory sentence is appended to the given
            // text.
            if (type == NotificationType.FriendNotOnSpringServer)
            {
                MainText += " has not played any aldezo games, and is not registered on our server. please try again later";
            }
        }
        public string MainText;
    }
    public class NotificationManager
    {
        public NotificationManager()
        {
            notifications = new System.Collections.Generic.List<NotificationInfo>();
        }
        /// <summary>
        /// Pending items in the order they were added; index 0 is shown next.
        /// </summary>
        List<NotificationInfo> notifications;
        bool IsActive = false;

        Notification notification;

        public bool GetIsActive()
        {
            return IsActive;
        }
        /// <summary>
        /// Set when an item is added while no banner is showing, so the next update starts it even
        /// though UpdateNotification has not returned true.
        /// </summary>
        bool CreateNewNextFrame = false;
        public void UpdateNotificationManager(float DeltaTime, GalvoVio.Player.Player player, SpringFont gamefont)
        {
            if (IsActive)
            {
                    // UpdateNotification is evaluated first in the condition, so it advances the
                    // lerp every frame. After taking an item from the queue the method returns
                    // with IsActive still true; only an empty queue at this point turns the
                    // manager off.
                    if (notification.UpdateNotification(DeltaTime, player)||CreateNewNextFrame)
                    {
                        CreateNewNextFrame = false;
                        if (notifications.Count > 0)
                        {
                            notification.ActivateNotification(notifications[0], gamefont);
                            notifications.RemoveAt(0);
                            return;
                        }
                        IsActive = false;
                    }
            }
        }
        public void DrawNotificationManager(SpringFont gamefont, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteBatch TopLayerSpriteBatch)
        {
            if (IsActive)
            {
                notification.DrawNotification(gamefont, SpriteSheet, TopLayerSpriteBatch);
            }
        }
        public void AddNewNotifications(NotificationInfo _NotificationInfo)
        {
            // Null or empty text is dropped without activating anything.
            if (string.IsNullOrEmpty(_NotificationInfo.MainText)) { return; }
            IsActive = true;
            if (notification == null)
            {
                notification = new Notification();
            }
            // If a banner is already showing, the new item waits in the queue until that banner
            // has slid out.
            if (!notification.NotificationIActive)
            {
                CreateNewNextFrame = true;
            }
            notifications.Add(_NotificationInfo);
        }
    }
}
