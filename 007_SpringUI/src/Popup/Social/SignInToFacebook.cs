/*
 * Asks whether to add friends through Facebook and offers Cancel and OK; OK switches the UI to the
 * social login panel and closes the popup.
 */
using GalvoVio;
using Spring.UI.Localization;

namespace Spring.UI.Popup.Social
{
    class SignInToFacebook : PopupDialogBase
    {
        public SignInToFacebook()
            : base(TextDB.GetText(StringID.AddFacebookFriends), 512, 384)
        {
            AddButton(TextDB.GetText(StringID.Cancel), true);
            AddButton(TextDB.GetText(StringID.OK), false);
        }

        public override void UpdatePopUp(GalvoVio.Player.Player player, BrasaVel.SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);

            int ButtonResult;
            UpdatePopUpButtons(player, deltaTime, out ButtonResult);

            if (ButtonResult > -1)
            {
                // Only index 1 (OK) is handled here; Cancel at index 0 triggers nothing in this
                // method.
                if (ButtonResult == 1)
                {
                    SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN, false);
                    Deactivate();
                }
            }
        }
    }
}
