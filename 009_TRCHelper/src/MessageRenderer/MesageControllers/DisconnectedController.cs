using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using TRC_Helper.TextDB;

namespace TRC_Helper.MessageRenderer.MesageControllers
{
    /// <summary>
    /// Shown while a player's controller is disconnected. Reconnecting it resumes; the Quit Game
    /// button closes the message with Quit.
    /// </summary>
    class DisconnectedController
    {
        int PlayerDisconnected;

        public DisconnectedController(int _PlayerDisconnected, Message_Renderer messageRenderer, SpringFont gamefont)
        {
            PlayerDisconnected = _PlayerDisconnected;
            // Controllers are numbered from 1 on screen.
            string body = string.Format(GetText.getText(StringID.ControllerDisconnectBody), PlayerDisconnected + 1);
            messageRenderer.SetUpMessage(GetText.getText(StringID.ControllerDisconnectHeading), body, GetText.getText(StringID.QuitGame), gamefont);
        }

        public void UpdateDisconnectedController(ref bool MessageIsActive, int ButtonPressed)
        {
            if (GamePad.GetState((PlayerIndex)PlayerDisconnected).IsConnected)
            {
                Message_Renderer.exitResult = ExitResult.Resume;
                MessageIsActive = false;
            }
            else if (ButtonPressed == 0)
            {
                Message_Renderer.exitResult = ExitResult.Quit;
                MessageIsActive = false;
            }
        }
    }
}
