using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using TRC_Helper.MessageRenderer;

namespace TRC_Helper.BusyMessages
{
    /// <summary>
    /// Watches for conditions that must stop the game with a message. Each check can be turned
    /// off; the controller check stays off once deactivated.
    /// </summary>
    public class BusyMessageManager
    {
        bool[] CheckActive;
        bool[] ControllerWasConnected = new bool[4];

        public BusyMessageManager()
        {
            CheckActive = new bool[(int)BusyMessageType.Count];
            for (int i = 0; i < CheckActive.Length; i++)
            {
                CheckActive[i] = true;
            }
        }

        /// <summary>
        /// A controller that goes from connected to disconnected brings up the disconnect message
        /// for that player; a controller never connected is not reported.
        /// </summary>
        internal void UpdateBusyMessageManager(Message_Renderer messageRenderer, SpringFont gamefont)
        {
            if (!CheckActive[(int)BusyMessageType.ControllerDisconnect])
            {
                return;
            }
            for (int i = 0; i < ControllerWasConnected.Length; i++)
            {
                bool connected = GamePad.GetState((PlayerIndex)i).IsConnected;
                if (ControllerWasConnected[i] && !connected)
                {
                    ControllerWasConnected[i] = false;
                    messageRenderer.ActivateMessage(MessageType.ControllerDisconnected, gamefont, i);
                    return;
                }
                ControllerWasConnected[i] = connected;
            }
        }

        public void DeactvateBusyControllerCheck()
        {
            CheckActive[(int)BusyMessageType.ControllerDisconnect] = false;
        }
    }
}
