/*
 * Animates the localized Waiting text with trailing dots that grow every 0.2 seconds, and draws it
 * at the centre of the reference screen. SetPositionsOnRotate is the only place here that sets its
 * scale and location.
 */
using Spring.UI.Localization;
using Microsoft.Xna.Framework;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Popup
{
    class WaitingRenderer : GameObject
    {
        string BaseText;
        string Text;

        float Timer;
        static float UpdateTimer = 0.2f;

        int Counter;

        public WaitingRenderer()
        {
            BaseText = TextDB.GetText(StringID.Waiting);
            Text = BaseText;
            SetAllColours(ColourData.PopupTextColour);

            Timer = UpdateTimer;
            Counter = 0;
        }

        public void UpdateWaitingRenderer(float deltaTime)
        {
            Timer -= deltaTime;

            // Counter values 1, 2 and 3 give one, two and three dots; at 4 the text goes back to
            // the base with no dots and the counter to 0, so a full cycle takes four steps, or 0.8
            // seconds.
            if (Timer < 0)
            {
                Counter++;

                Text = BaseText;

                for (int i = 0; i < Counter; i++)
                {
                    Text += ".";
                }
                if (Counter == 4)
                {
                    Counter = 0;

                    Text = BaseText;

                }

                // The timer is reset to the full interval rather than carrying over any overshoot,
                // so one long frame advances only one step.
                Timer = UpdateTimer;
            }
        }

        public void DrawWaitingRenderer(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            TextFunctions.DrawJustifiedText(Text, this.scale, this.vLocation + offset, this.GetColour(), this.fAlpha, springfont, spritebatch, false, UI.Themes.CurrentTheme.RenderTextInCaps);
        }

        public void SetPositionsOnRotate()
        {
            this.scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
            // Centre of the reference resolution, with the scale derived from a base of 3 for the
            // current orientation.
            this.vLocation = new Vector2(GalvoVio.Galvovio.ReferenceScreenRes.X * 0.5f, GalvoVio.Galvovio.ReferenceScreenRes.Y * 0.5f);
        }
    }
}
