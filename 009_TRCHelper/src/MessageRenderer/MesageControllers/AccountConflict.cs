using GalvoVio;
using TRC_Helper.TextDB;

namespace TRC_Helper.MessageRenderer.MesageControllers
{
    /// <summary>
    /// Account problem on mobile. The message never closes: OK answers Quit and quits the app.
    /// </summary>
    class AccountConflict
    {
        public AccountConflict(Message_Renderer messageRenderer, SpringFont gamefont)
        {
            messageRenderer.SetUpMessage("", GetText.getText(StringID.AccountConflict), GetText.getText(StringID.OK), gamefont);
        }

        public void UpdateAccountConflict(ref bool MessageIsActive, int ButtonPressed)
        {
            if (ButtonPressed == 0)
            {
                Message_Renderer.exitResult = ExitResult.Quit;
                MobileHelper.QuitMobileGame();
            }
        }
    }
}
