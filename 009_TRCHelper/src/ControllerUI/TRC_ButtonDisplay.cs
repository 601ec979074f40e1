using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input.Switch;

namespace TRC_Helper.ControllerUI
{
    /// <summary>
    /// One controller button icon from the button sprite sheet, drawn at Position plus the offset
    /// given at draw time.
    /// </summary>
    public class TRC_ButtonDisplay : GameObject
    {
        public Vector2 Position;

        public TRC_ButtonDisplay(float Scale)
        {
            scale = Scale;
        }

        /// <summary>
        /// Picks the icon once; it does not change with later presses.
        /// </summary>
        public void SetAsStaticButton(ControllerType controllertype, ButtonStyle buttonstyle, ControllerButton Button, SwitchControllerStatus switchcontrollerstatus = null, bool IsPressed = false)
        {
            DrawRect = ControllerButtonData.GetControllerIcon(controllertype, IsPressed, Button, buttonstyle, switchcontrollerstatus);
            SetDrawOriginToCentre();
        }

        public void DrawTRC_ButtonDisplay(SpriteBatch spritebatch, Texture2D ButtonSheet, Vector2 Offset, float ScaleMultiplier)
        {
            Draw(spritebatch, ButtonSheet, Position + Offset, new Vector2(scale * ScaleMultiplier));
        }
    }
}
