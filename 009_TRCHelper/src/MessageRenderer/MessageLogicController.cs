/*
 * Runs the input logic of one on-screen message through a handler picked from its MessageType. The
 * constructor builds a single handler: a disconnected-controller prompt, an account-conflict
 * prompt, or a text block with a continue button. UpdateMessageLogicController then forwards each
 * frame's pressed button and the shared MessageIsActive flag to that same handler, which can clear
 * the flag to close the message.
 */
using GalvoVio;
using TRC_Helper.MessageRenderer.MesageControllers;
using TRC_Helper.TextDB;

namespace TRC_Helper.MessageRenderer
{
    class MessageLogicController
    {
        /// <summary>
        /// Only the field matching messagetype is assigned and the other two stay null. They are
        /// never touched, because the constructor and the update both switch on the same stored
        /// type.
        /// </summary>
        DisconnectedController diconnectionmanager;
        AccountConflict conflictMessage;
        MessageBlock_ContinueBtn messageblock;

        MessageType messagetype;

        /// <summary>
        /// PlayerDisconnected is read only for ControllerDisconnected, and the text and heading
        /// only for TextBlockWithContinueButton. A MessageType with no case leaves every handler
        /// null.
        /// </summary>
        public MessageLogicController(MessageType _messagetype, Message_Renderer messageRenderer, SpringFont gamefont, int PlayerDisconnected = -1, string MessageTextStringOne = "", string Heading = "")
        {
            messagetype = _messagetype;

            switch (messagetype)
            {
                case MessageType.ControllerDisconnected:
                    diconnectionmanager = new DisconnectedController(PlayerDisconnected, messageRenderer, gamefont);
                    break;
                case MessageType.AccountConflictMobile:
                    conflictMessage = new AccountConflict(messageRenderer, gamefont);
                    break;
                case MessageType.TextBlockWithContinueButton:
                    messageblock = new MessageBlock_ContinueBtn(messageRenderer, gamefont, MessageTextStringOne, Heading);
                    break;
                // The caller's text and heading are overwritten here with localized strings from
                // GetText, so this type shows the save-version wording in the current language.
                case MessageType.SaveVersionFromFuture:
                    MessageTextStringOne = GetText.getText(StringID.SaveVersion_Info);
                    Heading = GetText.getText(StringID.SaveVersionIssue);
                    messageblock = new MessageBlock_ContinueBtn(messageRenderer, gamefont, MessageTextStringOne, Heading);
                    break;

            }
        } 

        /// <summary>
        /// MessageIsActive is passed by ref so the active handler can set it false to end the
        /// message. For a type with no case nothing runs and the flag is left as it was.
        /// </summary>
        public void UpdateMessageLogicController(ref bool MessageIsActive, int ButtonPressed)
        {
            switch (messagetype)
            {
                case MessageType.ControllerDisconnected:
                    diconnectionmanager.UpdateDisconnectedController(ref MessageIsActive, ButtonPressed);
                    break;
                case MessageType.AccountConflictMobile:
                    conflictMessage.UpdateAccountConflict(ref MessageIsActive, ButtonPressed);
                    break;
                case MessageType.TextBlockWithContinueButton:
                    messageblock.UpdateMessageBlock_ContinueBtn(ref MessageIsActive, ButtonPressed);
                    break;
                case MessageType.SaveVersionFromFuture:
                    messageblock.UpdateMessageBlock_ContinueBtn(ref MessageIsActive, ButtonPressed);
                    break;
            }
        }
    }
}
