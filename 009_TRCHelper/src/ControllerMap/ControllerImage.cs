/*
 * Holds the controller picture for one map. The constructor stores the scale and, by
 * ControllerType, picks the drawn region of the sheet and centres the draw origin on it.
 * DrawControllerImage then hands the sheet and offset to the inherited Draw. UpdateControllerImage
 * does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System;

namespace TRC_Helper.ControllerMap
{
    /// <summary>
    /// Simple gameobject to manage a controller image.
    /// </summary>
    public class ControllerImage : GameObject
    {


        public ControllerImage(ControllerType controllertype,float Scale)
        {
            scale = Scale;
            switch (controllertype)
            {
                case ControllerType.NS:
                    DrawRect = new Rectangle(0, 0, 187, 127);
                    SetDrawOriginToCentre();
                    break;
                case ControllerType.PC_XBox:
                    DrawRect = new Rectangle(0, 0, 167, 117);
                    SetDrawOriginToCentre();
                    break;
                case ControllerType.PS4:
                    DrawRect = new Rectangle(0, 0, 188, 109);
                    SetDrawOriginToCentre();
                    break;
                case ControllerType.Generic:
                    DrawRect = new Rectangle(0, 118, 117, 45);
                    SetDrawOriginToCentre();
                    break;
                case ControllerType.PC_PS5:
                    DrawRect = new Rectangle(68, 0, 1793, 957);
                    SetDrawOriginToCentre();
                    // Added after SetDrawOriginToCentre has run, lowering the origin by 110 for
                    // this type only.
                    DrawOrigin.Y += 110;
                    // Only this type shrinks the scale, to one eighth: a Scale of 2 becomes 0.25.
                    // ButtonPointer objects built in ControllerMapManager still receive the
                    // unshrunk Scale.
                    scale *= 0.125f;
                    break;
                // Other controller types throw, which also stops ControllerMapManager's
                // constructor for them.
                default: throw new Exception("NOT DONE");
            }
        }
        /// <summary>
        /// Not needed, but implimented just in case.
        /// </summary>
        public void UpdateControllerImage()
        {

        }
        /// <summary>
        /// Draws the image.
        /// </summary>
        public void DrawControllerImage(Vector2 Offset,SpriteBatch pointspritebatch, Texture2D ControllerSheet)
        {
            Draw(pointspritebatch, ControllerSheet, Offset);
        }
    }
}
