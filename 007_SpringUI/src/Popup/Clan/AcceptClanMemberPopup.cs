/*
 * A confirmation popup for accepting or rejecting a pending guild join request, run as a small
 * state machine that UpdatePopUp drives once per frame. In the confirmation state, Cancel closes
 * the popup and OK sends either a role change to member or a kick request, then blocks dismissal
 * and waits. While waiting, it scans the shared server results for an update-role or kick result,
 * shows a success or failure message and unblocks dismissal. After that any button closes it; on
 * success it first switches the clan page to its requests view.
 */
using System.Linq;
using BrasaVel;
using Spring.UI.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Popup.Clan
{
    class AcceptClanMemberPopup : PopupDialogBase
    {
        /// <summary>
        /// States only move forward: USERCONFIRMATION, then WAITING, then SUCCESS or FAIL.
        /// </summary>
        enum ACCEPTMEMBER_STATE
        {
            USERCONFIRMATION,
            WAITING,
            SUCCESS,
            FAIL
        }

        bool IsAccept;
        ACCEPTMEMBER_STATE state;
        string SelectedName;
        string SelectedUID;

        public AcceptClanMemberPopup(bool isAccept, string selectedName, string selectedUID)
            : base("", 512, 384)
        {
            state = ACCEPTMEMBER_STATE.USERCONFIRMATION;
            IsAccept = isAccept;
            SelectedName = selectedName;
            SelectedUID = selectedUID;

            if (IsAccept)
            {
                this.SetMessage(string.Format("Are you sure you want to accept {0} as a guild member?", SelectedName));
            }
            else
            {
                this.SetMessage(string.Format("Are you sure you want to reject {0}'s request to join your guild?", SelectedName));
            }

            // Button indices follow the order they are added: Cancel is 0 and OK is 1.
            AddButton(TextDB.GetText(StringID.Cancel), true);
            AddButton(TextDB.GetText(StringID.OK), false);
        }

        public override void  UpdatePopUp(GalvoVio.Player.Player player, BrasaVel.SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (state == ACCEPTMEMBER_STATE.USERCONFIRMATION)
            {
                int result = -1;
                UpdatePopUpButtons(player, deltaTime, out result);
                if (result == 0)
                {
                    this.Deactivate();
                }
                else if (result == 1)
                {
                    bool _Success;
                    // The party for the UI's current party type supplies the clan ID for either
                    // request and, for an accept, the party limit.
                    BrasaVel.Friends.PartyList _Party = socialmanager.GetUser().Partylists.GetThisParty(SpringUI_Main.partytype, out _Success);
                    if (IsAccept)
                    {
                        socialmanager.GetUser().UpdateUserRole(SpringUI_Main.partytype, _Party.GetClanDescriptor().ClanID, SelectedUID, Comms.PartyUserRole.MEMBER, _Party.PartyLimit);
                    }
                    else
                    {
                        socialmanager.GetUser().KickUserFromParty(SpringUI_Main.partytype, _Party.GetClanDescriptor().ClanID, SelectedUID);
                    }
                        // Buttons are removed and dismissal is blocked so the user can neither
                        // leave nor resend while the request is in flight.
                        this.RemoveAllButtons();
                        SetMessage(TextDB.GetText(StringID.Waiting));
                        state = ACCEPTMEMBER_STATE.WAITING;
                        this.SetBlockDismiss(true);
                }

            }
            else if (state == ACCEPTMEMBER_STATE.WAITING)
            {
                // Walks backwards so RemoveAt(i) does not shift entries still to be visited. Any
                // result of these two request types is taken and consumed, so it is not handled
                // twice.
                for (int i = BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                {
                    if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].serverrequesttype == BrasaVel.ServerQuery.CurrentServerRequestType.UpdateUserRole ||
                        BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].serverrequesttype == BrasaVel.ServerQuery.CurrentServerRequestType.ClanKickMember)
                    {
                        if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                        {
                            if (IsAccept)
                            {
                                this.SetMessage(string.Format("{0} successfully added to the guild!", SelectedName));
                            }
                            else
                            {
                                this.SetMessage(string.Format("Successfully rejected {0} from joining the guild.", SelectedName));
                            }
                            state = ACCEPTMEMBER_STATE.SUCCESS;
                        }
                        else
                        {
                            if (IsAccept)
                            {
                                this.SetMessage(string.Format("{0} failed to be added to the guild, please try again later.", SelectedName));
                            }
                            else
                            {
                                this.SetMessage(string.Format("Failed to reject {0} from joining the guild, please try again later", SelectedName));
                            }
                            state = ACCEPTMEMBER_STATE.FAIL;
                        }
                        this.SetBlockDismiss(false);
                        BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.RemoveAt(i);
                    }
                }

                // Runs on every waiting frame whether or not a result has arrived, leaving a
                // single OK button; buttons are not read for input until the state leaves WAITING.
                this.RemoveAllButtons();
                this.AddButton(TextDB.GetText(StringID.OK), true);
            }
            else if (state == ACCEPTMEMBER_STATE.SUCCESS || state == ACCEPTMEMBER_STATE.FAIL)
            {
                int result = -1;
                UpdatePopUpButtons(player, deltaTime, out result);
                // Any press counts, since only the OK button exists in these states.
                if (result > -1)
                {
                    if (state == ACCEPTMEMBER_STATE.SUCCESS)
                    {
                        Spring.UI.Panel.SubPanel.Clan.ClanPageManager.ForceToThisClanPanel(Spring.UI.Panel.SubPanel.Clan.ClanPageState.VIEW_REQUESTS);
                    }
                    this.Deactivate();
                }
            }
        }
    }
}
