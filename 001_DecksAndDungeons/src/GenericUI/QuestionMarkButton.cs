/*
 * A question-mark sprite that works as a button. It switches to a highlighted sprite while hovered
 * and reports a tap when a release lands on it. UpdateQuestionMarkButton sets the hover flag, and
 * the draw call uses it and then clears it, so update must run before each draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;

namespace DecksAndDungeons.GenericUI
{
    
    class QuestionMarkButton : GameObject
    {
        bool MouseOver;
        GameObject MouseOverObj;

        public QuestionMarkButton()
        {
            DrawRect = new Rectangle(115, 0, 19, 19);
            SetDrawOriginToCentre();

            MouseOverObj = new GameObject();

            MouseOverObj.DrawRect = new Rectangle(95, 0, 19, 19);
            MouseOverObj.SetDrawOriginToCentre();
            scale = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(2f);
            }
        }



        public bool UpdateQuestionMarkButton(Vector2 Offset, Player player)
        {
            // Touch is checked first, and the mouse only when touch misses. Hover is ignored when
            // a controller is in use without a mouse.
            if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                {
                    MouseOver = true;
                }
            }
            else if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, MouseStatus.MousePosition))
            {
                if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                {
                    MouseOver = true;
                }
            }


            // A release tap counts regardless of input mode or hover state.
            if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
            {
                return true;

            }


            return false;


        }




        public void DrawQuestionMarkButton(Vector2 Offset, float AlphaMult = 1)
        {
            DrawQuestionMarkButton(Offset, AlphaMult, AssetContainer.pointspritebatch03);
        }

        public void DrawQuestionMarkButton(Vector2 Offset, float AlphaMult, SpriteBatch spritebatch)
        {
            if (MouseOver)
            {
                // The hover sprite copies the button's scale and location so it lines up exactly
                // before being drawn.
                MouseOverObj.scale = scale;
                MouseOverObj.vLocation = vLocation;
                MouseOverObj.Draw(spritebatch, AssetContainer.SpriteSheet, Offset, MouseOverObj.fAlpha * AlphaMult);
                MouseOver = false;
            }
            else
            {
                Draw(spritebatch, AssetContainer.SpriteSheet, Offset, fAlpha * AlphaMult);
            }
        }

    }
}
