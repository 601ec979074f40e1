/*
 * A close button that reports a click on a release tap over its sprite or when input-map slot 1 is
 * pressed, playing a click sound either way. Touch or mouse hover switches drawing to a highlight
 * sprite for that frame, and drawing clears the hover flag again. SetAsBack swaps both sprite
 * regions so the same logic serves as a back button. Each frame UpdateCloseButton should run
 * before DrawCloseButton so that the highlight appears.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using GalvoVio.Input;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.GenericUI
{
    class CloseButton : GameObject
    {
        public bool MouseOver;
        GameObject MouseOverObj;
        public CloseButton()
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(64, 652, 19, 19);
            SetDrawOriginToCentre();

            MouseOverObj = new GameObject();
            MouseOverObj.DrawRect = new Microsoft.Xna.Framework.Rectangle(44, 652, 19, 19);
            MouseOverObj.SetDrawOriginToCentre();

            vLocation = new Vector2(944, 80);
            // Premium PC builds use the best-matching pixel scale and a position nearer the corner
            // (984, 40). Other builds use a fixed scale of 3 at (944, 80).
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch();
                vLocation = new Vector2(984f, 40f);


            }
            else
                scale = 3f;
        }

        /// <summary>
        /// Only the sprite regions change. Both are still 19x19, so the hit box and the draw origin
        /// set in the constructor stay valid.
        /// </summary>
        public void SetAsBack()
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(59, 32, 19, 19);
            MouseOverObj.DrawRect = new Microsoft.Xna.Framework.Rectangle(39, 32, 19, 19);
        }


        /// <summary>
        /// The hit test uses the same stretched box for touch, mouse and release tap. A release tap
        /// is checked before the input-map press, and either one returns true at once.
        /// </summary>
        public bool UpdateCloseButton(Vector2 Offset, Player player)
        {

            if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height* Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                if(!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                MouseOver = true;
            }
            else
            if(MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, MouseStatus.MousePosition))
            {
                if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                    MouseOver = true;
            }


            if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
            {
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickTwo, -0.2f, 1f);

                return true;
            }
            if (player.inputmap.PressedThisFrame[1])
            {
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickTwo, -0.2f, 1f);
                // Clearing the flag consumes the press, so other code that reads
                // PressedThisFrame[1] later in the same frame does not also react to it.
                player.inputmap.PressedThisFrame[1] = false;
                return true;
            }


            return false;
        }

        public void DrawCloseButton(Vector2 Offset, float AlphaMult = 1)
        {
            DrawCloseButton(Offset, AlphaMult, AssetContainer.pointspritebatch03);
        }
        public void DrawCloseButton(Vector2 Offset,float AlphaMult,SpriteBatch spritebatch)
        {
            // The highlight uses MouseOverObj's own fAlpha, while the normal sprite uses the
            // button's fAlpha.
            if (MouseOver)
            {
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
