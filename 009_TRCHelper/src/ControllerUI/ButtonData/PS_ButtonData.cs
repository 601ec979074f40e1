using Microsoft.Xna.Framework;
using GalvoVio;

namespace TRC_Helper.ControllerUI.ButtonData
{
    /// <summary>
    /// No PlayStation cells are mapped on the sheet, so a PlayStation pad shows the Xbox icon for
    /// the button in the same place.
    /// </summary>
    class PS_ButtonData
    {
        public static Rectangle GetPSButtonRect(bool IsPressed, ControllerButton Button, ButtonStyle buttonstyle)
        {
            return Xbox_ButtonData.GetXboxButtonRect(IsPressed, Button, buttonstyle);
        }
    }
}
