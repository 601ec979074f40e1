/*
 * Wraps a small factory-made button of width 200 with an optional callback, so a popup can react
 * to a press either through the return value or through the callback.
 */
using Microsoft.Xna.Framework;
using Spring.UI.ButtonNew;

using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Popup.ButtonContainer
{
    class PopupButton
    {
        public delegate void OnButtonPressed();

        OnButtonPressed ButtonPressedCallback;
        newButtonBase button;
        


        
        public PopupButton(string text, OnButtonPressed callback)
        {
            button = Factory.ButtonFactory.CreateNewButton(text, Generic.DefaultButtonLength.SMALL, 200);
            ButtonPressedCallback = callback;
        }

        public bool UpdatePopupButton(GalvoVio.Player.Player player, Vector2 offset)
        {
            // The callback runs in the same call that detects the press, before the result is
            // returned; a null callback is skipped.
            bool ButtonPressed = button.CheckTouch(player, offset, true, false);

            if (ButtonPressed)
            {
                if(ButtonPressedCallback != null)
                    ButtonPressedCallback();
            }

            return ButtonPressed;
        }

        public void DrawPopupButton( Vector2 offset, Texture2D spritesheet, GalvoVio.SpringFont springfont, SpriteBatch spritebatch)
        {
            button.DrawButtonBase( offset, springfont, spritebatch);
        }

        /// <summary>
        /// The button does not compute its own placement; its location is set from outside here.
        /// </summary>
        public void SetPositionsOnRotate(float x, float y)
        {
            button.SetLocation(new Vector2(x, y));
        }
    }
}
