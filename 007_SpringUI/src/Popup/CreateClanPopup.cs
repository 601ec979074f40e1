/*
 * Confirms creating a clan of the given party type and name, sends the create request, then waits
 * for the server and reports the outcome. UpdatePopUp, called each frame after the base update,
 * moves through CONFIRM, WAITING, and SUCCESS or FAIL. Only create-party results are taken from
 * the shared server results list; other entries are left in place.
 */
using Microsoft.Xna.Framework;

using GalvoVio.Player;
using BrasaVel;
using BrasaVel.ServerQuery;
using Spring.Comms;
using Spring.UI.Localization;
namespace Spring.UI.Popup
{
    internal class CreateClanPopup : PopupDialogBase
    {
        public CreateClanPopup(PartyType type, string name) : base(TextDB.GetText(StringID.Waiting), 512f, 384f)
        {
            this.TypeToCreate = type;
            this.ClanName = name;
            // The localized prompt is formatted with the clan name as its first argument.
            base.SetMessage(string.Format(TextDB.GetText(StringID.CreateClanPrompt), this.ClanName));
            // Cancel is added first and OK second, matching the indices 0 and 1 checked below.
            base.AddButton(TextDB.GetText(StringID.Cancel), true);
            base.AddButton(TextDB.GetText(StringID.OK), false);
            this.state = CreateClanPopupState.CONFIRM;
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (this.state == CreateClanPopupState.CONFIRM)
            {
                int index = -1;
                base.UpdatePopUpButtons(player, deltaTime, out index);
                if (index == 0)
                {
                    base.Deactivate();
                }
                else if (index == 1)
                {
                    // Unlike rename or exit, creating needs no existing party ID, only the type
                    // and name.
                    socialmanager.GetUser().CreateParty(this.TypeToCreate, this.ClanName);
                    base.SetMessage(TextDB.GetText(StringID.Waiting));
                    // Removing the buttons and blocking dismissal keeps the player from closing
                    // the popup or resending while the request is pending.
                    base.RemoveAllButtons();
                    base.SetBlockDismiss(true);
                    this.state = CreateClanPopupState.WAITING;
                }
            }
            else
            {
                if (this.state == CreateClanPopupState.WAITING)
                {
                    // Walking backwards keeps indices valid while matched results are removed.
                    for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.SERVER_REQUEST_CREATE_PARTY)
                        {
                            if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                            {
                                this.state = CreateClanPopupState.SUCCESS;
                                base.SetMessage(TextDB.GetText(StringID.CreateClanSuccess));
                                base.AddButton(TextDB.GetText(StringID.OK), true);
                                base.SetBlockDismiss(false);
                            }
                            else
                            {
                                this.state = CreateClanPopupState.FAIL;
                                base.SetMessage(TextDB.GetText(StringID.CreateClanFail));
                                base.AddButton(TextDB.GetText(StringID.OK), true);
                                base.SetBlockDismiss(false);
                            }
                            // Removing the result stops it from being handled again on the next
                            // frame.
                            ServerRequestPublicStatue.serversresults.RemoveAt(i);
                        }
                    }
                    // The result buttons are not read in the same frame they are added.
                    return;
                }
                if (this.state == CreateClanPopupState.SUCCESS || this.state == CreateClanPopupState.FAIL)
                {
                    int index = -1;
                    base.UpdatePopUpButtons(player, deltaTime, out index);
                    // Any button closes the popup; success first switches the social panel to the
                    // clan view.
                    if (index > -1)
                    {
                        if (this.state == CreateClanPopupState.SUCCESS)
                        {
                            SocialRenderSubPanel.ChangeSubPanelState(SubPanelState.CLAN, true, false);
                        }
                        base.Deactivate();
                    }
                }
            }
        }

        private void OnDismiss()
        {
            SocialRenderSubPanel.ChangeSubPanelState(SubPanelState.CLAN, true, false);
        }

        private CreateClanPopupState state;

        private PartyType TypeToCreate;

        private string ClanName;
    }
}
