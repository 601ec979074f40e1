using GalvoVio;
using TRC_Helper.TextDB;

namespace TRC_Helper.MessageRenderer.MesageControllers
{
    /// <summary>
    /// A heading and a block of text with an OK button that closes the message and resumes.
    /// </summary>
    class MessageBlock_ContinueBtn
    {
        public MessageBlock_ContinueBtn(Message_Renderer messageRenderer, SpringFont gamefont, string MessageText, string Heading)
        {
            messageRenderer.SetUpMessage(Heading, MessageText, GetText.getText(StringID.OK), gamefont);
        }

        public void UpdateMessageBlock_ContinueBtn(ref bool MessageIsActive, int ButtonPressed)
        {
            if (ButtonPressed == 0)
            {
                Message_Renderer.exitResult = ExitResult.Resume;
                MessageIsActive = false;
            }
        }
    }
}
