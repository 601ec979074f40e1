using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;

namespace TRC_Helper.MessageRenderer
{
    /// <summary>
    /// The one system message on screen: a dimmed backdrop, the heading and body, and a single
    /// button. The message controller decides what the button does and when the message closes.
    /// </summary>
    class Message_Renderer
    {
        /// <summary>
        /// How the last message was answered; None while a message is still waiting.
        /// </summary>
        public static ExitResult exitResult = ExitResult.None;
        public bool IsActive = false;

        MessageLogicController logiccontroller;
        MessageTextRender textrender;
        string ButtonText;
        GameObject Backdrop;
        GameObject ButtonFrame;
        bool IgnoreInputThisFrame;
        bool[] ConfirmHeldLastFrame = new bool[4];

        // The button sits centred on the 1024-wide layout, below the body text.
        Vector2 ButtonLoc = new Vector2(512, 500);
        Vector2 ButtonSize = new Vector2(260, 60);

        public Message_Renderer()
        {
            Backdrop = new GameObject();
            Backdrop.DrawRect = TRC_Main.WhitePixelRectangle;
            Backdrop.SetAllColours(0, 0, 0);
            Backdrop.SetAlpha(0.85f);
            ButtonFrame = new GameObject();
            ButtonFrame.DrawRect = TRC_Main.WhitePixelRectangle;
            ButtonFrame.SetAllColours(0.25f, 0.25f, 0.25f);
        }

        /// <summary>
        /// Shows a message of the given type, replacing any message already showing. The text
        /// and heading are used only by the text-block types.
        /// </summary>
        public void ActivateMessage(MessageType messagetype, SpringFont gamefont, int PlayerDisconnected = -1, string MessageText = "", string Heading = "")
        {
            exitResult = ExitResult.None;
            IsActive = true;
            // The tap or button press that led here must not also answer the new message.
            IgnoreInputThisFrame = true;
            for (int i = 0; i < ConfirmHeldLastFrame.Length; i++)
            {
                ConfirmHeldLastFrame[i] = true;
            }
            logiccontroller = new MessageLogicController(messagetype, this, gamefont, PlayerDisconnected, MessageText, Heading);
        }

        /// <summary>
        /// Called by the message controllers to lay out their text and name their button.
        /// </summary>
        public void SetUpMessage(string Heading, string Body, string _ButtonText, SpringFont gamefont)
        {
            textrender = new MessageTextRender(Heading, Body, gamefont);
            ButtonText = _ButtonText;
        }

        /// <summary>
        /// The button counts as pressed (0, otherwise -1) on a tap inside it, or when A is pressed
        /// on any connected controller.
        /// </summary>
        public void UpdateMessageRenderer(float DeltaTime)
        {
            int ButtonPressed = -1;
            for (int i = 0; i < ConfirmHeldLastFrame.Length; i++)
            {
                GamePadState padstate = GamePad.GetState((PlayerIndex)i);
                bool held = padstate.IsConnected && padstate.Buttons.A == ButtonState.Pressed;
                if (held && !ConfirmHeldLastFrame[i])
                {
                    ButtonPressed = 0;
                }
                ConfirmHeldLastFrame[i] = held;
            }
            GalvoVio.Input.TouchInput touchinput = GalvoVio.Player.Player.TouchInputRef;
            if (touchinput != null)
            {
                // Taps are in screen pixels, so the layout rectangle is scaled up to match.
                Vector2 tap = touchinput.MultiTouchTapArray[0];
                Vector2 topleft = (ButtonLoc - ButtonSize * 0.5f) * Galvovio.ScreenRatioUpwardsMultiplier;
                Vector2 bottomright = (ButtonLoc + ButtonSize * 0.5f) * Galvovio.ScreenRatioUpwardsMultiplier;
                if (tap.X >= topleft.X && tap.X <= bottomright.X && tap.Y >= topleft.Y && tap.Y <= bottomright.Y)
                {
                    ButtonPressed = 0;
                }
            }
            if (IgnoreInputThisFrame)
            {
                IgnoreInputThisFrame = false;
                ButtonPressed = -1;
            }
            logiccontroller.UpdateMessageLogicController(ref IsActive, ButtonPressed);
        }

        public void DrawMessageRenderer(SpringFont gamefont, Texture2D SpriteSheet, SpriteBatch TopLayerSpriteBatch)
        {
            Backdrop.Draw(TopLayerSpriteBatch, SpriteSheet, Vector2.Zero, Galvovio.ReferenceScreenRes);
            textrender.DrawMessageTextRender(gamefont, TopLayerSpriteBatch);
            ButtonFrame.Draw(TopLayerSpriteBatch, SpriteSheet, ButtonLoc - ButtonSize * 0.5f, ButtonSize);
            TextFunctions.DrawJustifiedText(ButtonText.ToUpper(), GameFlags.GetTextScale(GameFlags.DefaultFontSize * 2), ButtonLoc, Color.White, 1f, gamefont, TopLayerSpriteBatch, false, true);
        }
    }
}
