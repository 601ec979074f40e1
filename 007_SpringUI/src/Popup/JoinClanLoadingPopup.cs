/*
 * Shows a wait message, with dismissal blocked, until the server answers a request to join a clan,
 * then reports whether the request was sent. Apply-to-party results are consumed from the shared
 * results list, walked backwards so removals skip nothing. After a result, any button press
 * switches the social panel to the clan view and closes the popup, whatever the outcome.
 */
using Microsoft.Xna.Framework;

using GalvoVio.Player;
using BrasaVel;
using BrasaVel.ServerQuery;
using Spring.UI.Localization;
namespace Spring.UI.Popup
{
    internal class JoinClanLoadingPopup : PopupDialogBase
    {
        public JoinClanLoadingPopup() : base(TextDB.GetText(StringID.Waiting), 512f, 384f)
        {
            this.state = JoinClanPopupState.WAITING;
            base.SetBlockDismiss(true);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (this.state == JoinClanPopupState.WAITING)
            {
                for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                {
                    if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.SERVER_REQUEST_APPLY_TO_PARTY)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                        {
                            this.state = JoinClanPopupState.SUCCESS;
                            base.SetMessage("Join request successfully sent!");
                            base.AddButton(TextDB.GetText(StringID.OK), true);
                            base.SetBlockDismiss(false);
                        }
                        else
                        {
                            this.state = JoinClanPopupState.FAIL;
                            base.SetMessage(TextDB.GetText(StringID.JoinClanFailed));
                            base.AddButton(TextDB.GetText(StringID.OK), true);
                            base.SetBlockDismiss(false);
                        }
                        ServerRequestPublicStatue.serversresults.RemoveAt(i);
                    }
                }
                // Returning keeps the OK button added above from being read until the next frame.
                return;
            }
            // Reached only in SUCCESS or FAIL; unlike the other clan popups, failure here also
            // returns to the clan view.
            int index = -1;
            base.UpdatePopUpButtons(player, deltaTime, out index);
            if (index > -1)
            {
                SocialRenderSubPanel.ChangeSubPanelState(SubPanelState.CLAN, true, false);
                base.Deactivate();
            }
        }

        private JoinClanPopupState state;
    }
}
