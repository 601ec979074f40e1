/*
 * Looks up the sprite-sheet rectangle for a controller button's icon by handing the request to the
 * lookup class for that controller family; a zero-sized rectangle means no icon.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Input.Switch;
using TRC_Helper.ControllerUI.ButtonData;

namespace TRC_Helper
{
    public class ControllerButtonData
    {
        /// <summary>
        /// NumberOfButtons acts as a "no button" value. It and any controller type other than NS,
        /// PS4 or PC_XBox both fall through to Rectangle(0,0,0,0). Only the NS lookup also receives
        /// the Switch controller status.
        /// </summary>
        public static Rectangle GetControllerIcon(ControllerType controllertype, bool IsPressed, ControllerButton Button, ButtonStyle buttonstyle, SwitchControllerStatus switchcontrollerstatus)
        {
            if (Button != ControllerButton.NumberOfButtons)
            {
                switch (controllertype)
                {
                    case ControllerType.NS:
                        return Switch_ButtonData.GetSwitchButtonRect(IsPressed, Button, buttonstyle, switchcontrollerstatus);
                    case ControllerType.PS4:
                        return PS_ButtonData.GetPSButtonRect(IsPressed, Button, buttonstyle);
                    case ControllerType.PC_XBox:
                        return Xbox_ButtonData.GetXboxButtonRect(IsPressed, Button, buttonstyle);
                }
            }
            return new Rectangle(0, 0, 0, 0);
        }
    }
}
