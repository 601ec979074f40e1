/*
 * A plain message popup with one OK button that closes it when pressed.
 */
using Spring.UI.Localization;

namespace Spring.UI.Popup.CloudSave
{
    class CloudSavePopup : PopupDialogBase
    {
        public CloudSavePopup(string text)
            : base(text, 512, 384)
        {
        this.AddButton(TextDB.GetText(StringID.OK), true);
        }

        public override void UpdatePopUp(GalvoVio.Player.Player player, BrasaVel.SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);

            int ButtonResult = -1;
            this.UpdatePopUpButtons(player, deltaTime, out ButtonResult);

            // Any non-negative result closes the popup, since only one button exists.
            if (ButtonResult > -1)
            {
                Deactivate();
            }
        }

    }
}
