/*
 * Asks the player to confirm leaving a clan, or withdrawing a join request, then sends an exit
 * request and reports the server's answer. UpdatePopUp runs after the base update each frame and
 * moves State through CONFIRM, WAITING, and SUCCESS or FAIL. The party of TypeToExit must be found
 * locally before anything is sent, because its clan ID goes into the request. Exit-party results
 * are picked out of the shared server results list and removed once handled.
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
    internal class ExitClanPopup : PopupDialogBase
    {
        /// <summary>
        /// The withdraw flag changes only the prompt; the same exit request is sent either way.
        /// </summary>
        public ExitClanPopup(PartyType type, bool isWithdrawRequest = false) : base("", 512f, 384f)
        {
            this.TypeToExit = type;
            this.State = ExitClanState.CONFIRM;
            if (isWithdrawRequest)
            {
                base.SetMessage("Are you sure you want to withdraw your request to join this guild?");
            }
            else
            {
                base.SetMessage(TextDB.GetText(StringID.LeaveClanCheck));
            }
            // Cancel sits at index 0 and OK at index 1 for the checks below.
            base.AddButton(TextDB.GetText(StringID.Cancel), true);
            base.AddButton(TextDB.GetText(StringID.OK), false);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (this.State == ExitClanState.CONFIRM)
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
                    PartyList partylist = socialmanager.GetUser().Partylists.GetThisParty(this.TypeToExit, out FoundParty);
                    // Without a local party there is no clan ID to send, so the popup goes
                    // straight to FAIL with a single OK button. Dismissal was never blocked on
                    // this path, so it needs no unblocking.
                    if (!FoundParty)
                    {
                        this.State = ExitClanState.FAIL;
                        base.SetMessage("Failed, unknown error");
                        base.RemoveAllButtons();
                        base.AddButton(TextDB.GetText(StringID.OK), true);
                        return;
                    }
                    socialmanager.GetUser().ExitParty(this.TypeToExit, partylist.GetClanDescriptor().ClanID);
                    base.SetMessage(TextDB.GetText(StringID.Waiting));
                    base.RemoveAllButtons();
                    // Dismissal stays blocked until a result arrives, so the popup cannot be
                    // closed mid-request.
                    base.SetBlockDismiss(true);
                    this.State = ExitClanState.WAITING;
                }
            }
            else
            {
                if (this.State == ExitClanState.WAITING)
                {
                    // Walked backwards so removals do not skip unchecked entries.
                    for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.SERVER_REQUEST_EXIT_PARTY)
                        {
                            if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                            {
                                this.State = ExitClanState.SUCCESS;
                                base.SetMessage(TextDB.GetText(StringID.ExitClanSuccess));
                                base.AddButton(TextDB.GetText(StringID.OK), true);
                                base.SetBlockDismiss(false);
                            }
                            else
                            {
                                this.State = ExitClanState.FAIL;
                                base.SetMessage(TextDB.GetText(StringID.ExitClanFail));
                                base.AddButton(TextDB.GetText(StringID.OK), true);
                                base.SetBlockDismiss(false);
                            }
                            ServerRequestPublicStatue.serversresults.RemoveAt(i);
                        }
                    }
                    // Returning here leaves the new OK button to be read on a later frame.
                    return;
                }
                // Reached in SUCCESS or FAIL. A button press closes the popup, and success first
                // returns the social panel to the clan view.
                int index2 = -1;
                base.UpdatePopUpButtons(player, deltaTime, out index2);
                if (index2 > -1)
                {
                    if (this.State == ExitClanState.SUCCESS)
                    {
                        SocialRenderSubPanel.ChangeSubPanelState(SubPanelState.CLAN, true, false);
                        base.Deactivate();
                        return;
                    }
                    if (this.State == ExitClanState.FAIL)
                    {
                        base.Deactivate();
                    }
                }
            }
        }

        private ExitClanState State;

        private PartyType TypeToExit;
    }
}
