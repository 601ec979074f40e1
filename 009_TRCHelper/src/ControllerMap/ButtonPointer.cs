/*
 * Builds and draws one labelled pointer for a controller button. The constructor asks
 * ButtonPointerData.GetPointer for the pointer's rectangle, its origin, the text position and the
 * justification, then scales the text position. DrawButtonPointer draws the pointer and its
 * Display text at the same Offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using TRC_Helper.ControllerUI;


namespace TRC_Helper.ControllerMap
{
    public class ButtonPointer : GameObject
    {
        private GameObject TextObj;
        private TextJustification Justification;
        ControllerDescriptEntry controllerentry;

        public ButtonPointer(ControllerDescriptEntry _controllerentry,GalvoVio.ControllerType controllertype,float Scale,float textScaleMultiplier=1f)
        {
            controllerentry = _controllerentry;
            TextObj = new GameObject();
            scale = Scale;
            DrawRect = ButtonPointerData.GetPointer(controllerentry.controllerbutton, controllertype, ref TextObj.vLocation,ref Justification, out DrawOrigin);
            TextObj.scale = Scale* textScaleMultiplier;
            // The text offset is scaled by Scale first, and ExtraOffsetForText is added afterwards
            // without Scale: location (10,4), Scale 2, extra 5 and multiplier 1.5 give (27.5,8).
            TextObj.vLocation *= Scale;
            TextObj.vLocation.X += controllerentry.ExtraOffsetForText * textScaleMultiplier;
        }

        public void DrawButtonPointer(Vector2 Offset,SpriteBatch pointspritebatch,Texture2D ControllerSheet, SpringFont gamefont)
        {           
            Draw(pointspritebatch, ControllerSheet, Offset);
            // Center text uses the justified draw. Any other justification uses the drop-shadow
            // draw, whose last argument is true only for Right.
            if (Justification == TextJustification.Center)
            {
                TextFunctions.DrawJustifiedText(controllerentry.Display, TextObj.scale, TextObj.vLocation + Offset, TextObj.GetColour(),TextObj.fAlpha, gamefont, pointspritebatch, false,true);             
            }
            else
                TextFunctions.DrawTextWithDropShadow(controllerentry.Display, TextObj.scale, TextObj.vLocation + Offset, TextObj.GetColour(), TextObj.fAlpha, gamefont, pointspritebatch ,false,(Justification == TextJustification.Right));
        }
    }
}
