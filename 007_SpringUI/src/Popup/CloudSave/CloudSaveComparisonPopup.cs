/*
 * Shows two cloud-save comparison panels and ends when either one is chosen: the first acts as
 * cancel and the second as confirm. Confirming sends the stripped form of the last loaded cloud
 * save through the UI's send method. Either choice starts both panels' exit and deactivates the
 * popup in the same frame. The Exiting flag stops a second choice from being acted on.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel;
using Spring.UI.Utils;
using BrasaVel.CloudSave;
namespace Spring.UI.Popup.CloudSave
{
    class CloudSaveComparisonPopup : PopupDialogBase
    {
        private CloudSaveComparisonPanel[] comparisonPanels;
        private bool Exiting;

        public CloudSaveComparisonPopup(string text, int width = 0, int height = 0)
            : base(text, width, height)
        {
            // Index 0 is built with false and index 1 with true; the update treats 0 as cancel and
            // 1 as confirm.
            comparisonPanels = new CloudSaveComparisonPanel[2];

            comparisonPanels[0] = new CloudSaveComparisonPanel(false);
            comparisonPanels[1] = new CloudSaveComparisonPanel(true);
            Exiting = false;
        }

        public override void UpdatePopUp(GalvoVio.Player.Player player, BrasaVel.SocialManagerMain socialmanager, float DeltaTime)
        {
            base.UpdatePopUp(player, socialmanager, DeltaTime);

            // Both panels are still updated after exit starts, because the Exiting check follows
            // the update call. If both report a choice in one frame, only the first is acted on,
            // because Exit sets Exiting before the second test.
            if (comparisonPanels[0].UpdateCloudSaveComparisonPanel(player, DeltaTime) && !Exiting)
            {
                CancelCloudSave();
                Exit();
            }

            if (comparisonPanels[1].UpdateCloudSaveComparisonPanel(player, DeltaTime) && !Exiting)
            {
                ConfirmCloudSave();
                Exit();
            }

            if (Exiting)
            {
                //exit completed
                if (comparisonPanels[0].ExitDone())
                    comparisonPanels[1].ExitDone();
            }
        }

        private void ConfirmCloudSave()
        {
            string rest = "";
            // Only the stripped string is sent; the remainder returned through rest is not used.
            string stripped = CloudSaveStripper.StripCloudSaveString(CloudSaveManager.LastLoadedCLoudSave, out rest);
            SpringUI_Main.SendCloudSaveInformation(stripped);
        }

        private void CancelCloudSave()
        {

        }

        private void Exit()
        {
            Exiting = true;
            comparisonPanels[0].Exit();
            comparisonPanels[1].Exit();
            Deactivate();
        }

        public override void DrawPopUp(GalvoVio.SpringFont springfont, SpriteBatch spritebatch)
        {
            base.DrawPopUp(springfont, spritebatch);

            // The panels are drawn at zero offset after the base popup, so they appear on top of
            // it.
            comparisonPanels[0].DrawCloudSaveComparisonPanel(Vector2.Zero, AssetContainer.SocialSprite, springfont, spritebatch);
            comparisonPanels[1].DrawCloudSaveComparisonPanel(Vector2.Zero, AssetContainer.SocialSprite, springfont, spritebatch);
        }

        public override void SetPositionsOnRotate()
        {
            base.SetPositionsOnRotate();

            // The null check lets this run before the panel array has been created.
            if (this.comparisonPanels != null)
            {
                comparisonPanels[0].SetPositionsOnRotate();
                comparisonPanels[1].SetPositionsOnRotate();
            }

        }

    }
}
