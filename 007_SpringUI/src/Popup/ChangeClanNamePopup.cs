/*
 * Confirms a clan rename, sends the request, waits for the server's answer and reports it.
 * UpdatePopUp runs once per frame after the base update and steps a state through CONFIRM,
 * WAITING, then SUCCESS or FAIL. While waiting, it polls the shared
 * ServerRequestPublicStatue.serversresults list and consumes only rename results, leaving other
 * request types in place. Dismissal is blocked from the moment the request is sent until a result
 * arrives.
 */
using Microsoft.Xna.Framework;

using GalvoVio.Player;
using BrasaVel;
using BrasaVel.Friends;
using BrasaVel.ServerQuery;
using Spring.Comms;
using Spring.UI.Localization;
namespace Spring.UI.Popup
{
    internal class ChangeClanNamePopup : PopupDialogBase
    {
        public ChangeClanNamePopup(PartyType type, string name) : base(TextDB.GetText(StringID.Waiting), 512f, 384f)
        {
            this.TypeToChange = type;
            this.ClanName = name;
            base.SetMessage("Are you sure you want to change your clan name to~" + this.ClanName);
            // Button order sets the indices read below: Cancel is 0 and OK is 1.
            base.AddButton(TextDB.GetText(StringID.Cancel), true);
            base.AddButton(TextDB.GetText(StringID.OK), false);
            this.state = ChangeClanNamePopupState.CONFIRM;
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (this.state == ChangeClanNamePopupState.CONFIRM)
            {
                int index = -1;
                base.UpdatePopUpButtons(player, deltaTime, out index);
                if (index == 0)
                {
                    base.Deactivate();
                }
                else if (index == 1)
                {
                    bool FoundParty = false;
                    // The party is looked up by SpringUI_Main.partytype, not by TypeToChange, and
                    // FoundParty is ignored.
                    PartyList partylist = socialmanager.GetUser().Partylists.GetThisParty(SpringUI_Main.partytype, out FoundParty);
                    // The request carries the clan ID read from the found party list, along with
                    // the new name.
                    socialmanager.GetUser().ChangePartyName(this.TypeToChange, this.ClanName, partylist.GetClanDescriptor().ClanID);
                    base.SetMessage(TextDB.GetText(StringID.Waiting));
                    // Buttons are cleared and dismissal is blocked, so nothing can close the popup
                    // or resend the request before the server replies.
                    base.RemoveAllButtons();
                    base.SetBlockDismiss(true);
                    this.state = ChangeClanNamePopupState.WAITING;
                }
            }
            else
            {
                if (this.state == ChangeClanNamePopupState.WAITING)
                {
                    // The list is walked backwards so RemoveAt does not shift entries that have
                    // not been checked yet.
                    for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.SERVER_REQUEST_CHANGE_PARTY_NAME)
                        {
                            if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                            {
                                this.state = ChangeClanNamePopupState.SUCCESS;
                                base.SetMessage("Guild name successfully changed");
                                base.AddButton(TextDB.GetText(StringID.OK), true);
                                base.SetBlockDismiss(false);
                            }
                            else
                            {
                                this.state = ChangeClanNamePopupState.FAIL;
                                base.SetMessage("Failed to change guild name");
                                base.AddButton(TextDB.GetText(StringID.OK), true);
                                base.SetBlockDismiss(false);
                            }
                            // Removing the result stops later frames from handling it again.
                            ServerRequestPublicStatue.serversresults.RemoveAt(i);
                        }
                    }
                    // Returning here means the OK button added above is only read from the next
                    // frame on.
                    return;
                }
                if (this.state == ChangeClanNamePopupState.SUCCESS || this.state == ChangeClanNamePopupState.FAIL)
                {
                    int index = -1;
                    base.UpdatePopUpButtons(player, deltaTime, out index);
                    // Any button closes the popup; only success returns the social panel to the
                    // clan view first.
                    if (index > -1)
                    {
                        if (this.state == ChangeClanNamePopupState.SUCCESS)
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

        private ChangeClanNamePopupState state;

        private PartyType TypeToChange;

        private string ClanName;
    }
}
