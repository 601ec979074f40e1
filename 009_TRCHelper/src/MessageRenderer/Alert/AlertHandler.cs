using GalvoVio;

namespace TRC_Helper.MessageRenderer.Alert
{
    /// <summary>
    /// Turns an alert the game asks for into the message that shows it.
    /// </summary>
    class AlertHandler
    {
        /// <summary>
        /// None, and UpdateYourGame (which has no message controller), show nothing.
        /// </summary>
        public static void SetUpAlert(AlertType alerttype, Message_Renderer messageRenderer, SpringFont gamefont, string Head, string Body)
        {
            switch (alerttype)
            {
                case AlertType.AccountConflict_PermaLock:
                    messageRenderer.ActivateMessage(MessageType.AccountConflictMobile, gamefont);
                    break;
                case AlertType.TextBlock_BodyHeading:
                    messageRenderer.ActivateMessage(MessageType.TextBlockWithContinueButton, gamefont, -1, Body, Head);
                    break;
                case AlertType.SaveVersionFromFuture:
                    messageRenderer.ActivateMessage(MessageType.SaveVersionFromFuture, gamefont);
                    break;
            }
        }
    }
}
