/*
 * Blocks the UI with a wait message until the server answers a get-party request, then opens the
 * clan sub-panel. A 404 is handled the same as success, so the clan view opens either way. Any
 * other error shows an unknown-error message with an OK button and unblocks dismissal. Only
 * get-party results are consumed from the shared results list.
 */
using Microsoft.Xna.Framework;

using GalvoVio.Player;
using BrasaVel;
using BrasaVel.ServerQuery;
using Spring.UI.Localization;
namespace Spring.UI.Popup
{
    internal class GetUserClanPopup : PopupDialogBase
    {
        public GetUserClanPopup() : base("Please wait", 512f, 384f)
        {
            this.state = GetUserClanPopupState.WAITING;
            base.SetBlockDismiss(true);
            SpringUI_Main.RefreshClan = false;
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (this.state == GetUserClanPopupState.WAITING)
            {
                if (ServerRequestPublicStatue.serversresults.Count > 0)
                {
                    // Walked backwards so each RemoveAt leaves the unvisited indices unchanged.
                    for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.SERVER_REQUEST_GET_PARTY)
                        {
                            if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                            {
                                this.state = GetUserClanPopupState.SUCCESS;
                                // Here the panel switch goes through
                                // SpringUI_Main.Instance.ChangeState rather than
                                // SocialRenderSubPanel.
                                SpringUI_Main.Instance.ChangeState(SubPanelState.CLAN, true);
                                base.Deactivate();
                            }
                            else if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.HTTP_ERROR_404)
                            {
                                this.state = GetUserClanPopupState.SUCCESS;
                                SpringUI_Main.Instance.ChangeState(SubPanelState.CLAN, true);
                                base.Deactivate();
                            }
                            else
                            {
                                // Once in FAIL, UpdatePopUp runs only the base update; this class
                                // reads no buttons.
                                this.state = GetUserClanPopupState.FAIL;
                                base.SetMessage(TextDB.GetText(StringID.ErrorUnknown));
                                base.AddButton(TextDB.GetText(StringID.OK), true);
                                base.SetBlockDismiss(false);
                            }
                            ServerRequestPublicStatue.serversresults.RemoveAt(i);
                        }
                    }
                }
            }
        }

        private GetUserClanPopupState state;
    }
}
