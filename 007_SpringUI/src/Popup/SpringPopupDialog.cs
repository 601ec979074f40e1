/*
 * Modal popup dialogs for the social UI: a base class slides a framed message with buttons up from
 * below over a dimmed screen, and subclasses handle clan kicks and role changes, display name
 * changes, friend codes, friend removal and plain notices. Subclasses build their text and buttons
 * in the constructor through SetMessage and AddButton, then read the pressed button index from
 * UpdatePopUpButtons each frame. The server-backed popups send a request, clear their buttons and
 * block dismissal. They then poll the shared ServerRequestPublicStatue.serversresults list for a
 * result of their request type, remove it, and show a success or failure message with an OK
 * button. PopupQueueManager shows one popup at a time, drives its update, dismiss handling and
 * drawing, and takes the next one once the current one has fully slid out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using GalvoVio.Player;
using Spring.UI.Localization;
using GalvoVio.Text;
using GalvoVio.Rendering;
using Spring.UI.Themes;
using Spring.UI.GenericUI.Background;
using Spring.UI.Factory;
using GalvoVio;
using Spring.UI.ButtonNew;
using Spring.UI.Generic;
using BrasaVel;
using BrasaVel.Friends;
using BrasaVel.ServerQuery;
using TRC_Helper_Andriod;

namespace Spring.UI.Popup
{
    /// <summary>
    /// States each kick popup moves through: CONFIRM until OK or Cancel, WAITING while the server
    /// request is out, and SUCCESS or FAIL until any button closes it.
    /// </summary>
    enum KickMemberState
    {
        CONFIRM,
        WAITING,
        SUCCESS,
        FAIL
    }

    /// <summary>
    /// Asks to kick one member. On OK it sends the kick for the party picked in
    /// SpringUI_Main.partytype and waits for a ClanKickMember result.
    /// </summary>
    class KickMemberPopup : PopupDialogBase
    {
        private KickMemberState State;
        private PartyType TypeToKick;
        private string MemberUID;
        private string MemberName;

        public KickMemberPopup(PartyType partyType, string memberToKickUID, string memberToKickName)
            : base("")
        {
            State = KickMemberState.CONFIRM;
            TypeToKick = partyType;
            MemberUID = memberToKickUID;
            MemberName = memberToKickName;
            SetMessage("Are you sure you want to kick~" + memberToKickName + "?");
            // Cancel is added first and marked as dismiss, so it is index 0 and can also be closed
            // through UpdatePopupDismissButton or the back button; OK is index 1.
            AddButton(TextDB.GetText(StringID.Cancel), true);
            AddButton(TextDB.GetText(StringID.OK), false);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (State == KickMemberState.CONFIRM)
            {
                int buttonPressed = -1;
                // UpdatePopUpButtons reports -1 until the popup has fully slid in and a button is
                // pressed, so nothing below runs during the slide.
                UpdatePopUpButtons(player, deltaTime, out buttonPressed);
                if (buttonPressed == 0)
                {
                    Deactivate();
                }
                else if (buttonPressed == 1)
                {
                    bool isclan;
                    // The party is looked up again at press time. It must be a clan, because its
                    // clan descriptor supplies the ClanID for the kick.
                    PartyList partylist = socialmanager.GetUser().Partylists.GetThisParty(SpringUI_Main.partytype, out isclan);
                    // A non-clan party ends in FAIL without sending anything; the single OK button
                    // is then the dismiss button.
                    if (!isclan)
                    {
                        State = KickMemberState.FAIL;
                        SetMessage("Failed, unknown error");
                        RemoveAllButtons();
                        AddButton(TextDB.GetText(StringID.OK), true);
                        return;
                    }
                    socialmanager.GetUser().KickUserFromParty(SpringUI_Main.partytype, partylist.GetClanDescriptor().ClanID, MemberUID);
                    SetMessage(TextDB.GetText(StringID.Waiting));
                    // Clearing the buttons also resets the dismiss index to -1. With BlockDismiss
                    // set, only the waiting renderer is drawn and the back button is swallowed
                    // until a result arrives.
                    RemoveAllButtons();
                    SetBlockDismiss(true);
                    State = KickMemberState.WAITING;
                }
            }
            else if (State == KickMemberState.WAITING)
            {
                // Walks the shared result list from the end, so RemoveAt(i) does not shift entries
                // not yet visited. Only ClanKickMember results are taken, and each is removed so
                // no later poll reads it again.
                for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                {
                    if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.ClanKickMember)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                        {
                            State = KickMemberState.SUCCESS;
                            SetMessage(MemberName + " successfully kicked!");
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        else
                        {
                            State = KickMemberState.FAIL;
                            SetMessage("Failed to kick " + MemberName);
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        ServerRequestPublicStatue.serversresults.RemoveAt(i);
                    }
                }
            }
            else if (State == KickMemberState.SUCCESS || State == KickMemberState.FAIL)
            {
                int buttonPressed = -1;
                UpdatePopUpButtons(player, deltaTime, out buttonPressed);
                // In SUCCESS or FAIL the only button is OK, so any index ends the popup.
                if (buttonPressed > -1)
                {
                    if (State == KickMemberState.SUCCESS)
                    {
                        // After a successful kick the clan page is forced to VIEW_CLAN before the
                        // popup starts sliding out.
                        Spring.UI.Panel.SubPanel.Clan.ClanPageManager.ForceToThisClanPanel(Spring.UI.Panel.SubPanel.Clan.ClanPageState.VIEW_CLAN);
                    }
                    Deactivate();
                }

            }
        }
    }
    enum PromoteMemberState
    {
        CONFIRM,
        WAITING,
        SUCCESS,
        FAIL
    }
    /// <summary>
    /// Asks to move a clan member one role up or down and sends the change as an UpdateUserRole
    /// request. The target role is derived from the member's current role in the given clan list.
    /// </summary>
    class PromoteMemberPopup : PopupDialogBase
    {
        /// <summary>
        /// Not set in the constructor, so it starts at CONFIRM, the enum's first member with value
        /// 0.
        /// </summary>
        private PromoteMemberState state;
        private PartyType type;
        private string dName;
        private string id;
        private bool promote;
        private PartyUserRole roleToUpdate;

        public PromoteMemberPopup(PartyType party, string name, string pixId, PartyList clanList, bool IsPromote)
            : base("")
        {
            promote = IsPromote;
            type = party;
            dName = name;
            id = pixId;
            PartyUserRole currentRole = clanList.GetClanDescriptor().GetPlayerRole(pixId);
            if (IsPromote)
            {
                // The target role is the current role's integer plus one, so a role stored as 1
                // becomes 2. A result of 4 or more shows ErrorUnknown with only a Cancel button,
                // which as index 0 closes the popup from the CONFIRM branch.
                roleToUpdate = (PartyUserRole)((int)currentRole + 1);
                if ((int)roleToUpdate >= 4)
                {
                    SetMessage(TextDB.GetText(StringID.ErrorUnknown));
                    AddButton(TextDB.GetText(StringID.Cancel), true);
                    return;
                }
                // Promoting to OWNER adds the note that the leader steps down.
                if (roleToUpdate == PartyUserRole.OWNER)
                {
                    SetMessage(string.Format("Are you sure you want to  promote {0} from {1} to {2}?~Note: This would mean stepping down as a leader.", dName, Spring.UI.Utils.EnumToStrings.PartyRoleToString(currentRole), Spring.UI.Utils.EnumToStrings.PartyRoleToString(roleToUpdate)));
                }
                else
                {
                    SetMessage(string.Format("Are you sure you want to promote {0} from {1} to {2}?", dName, Spring.UI.Utils.EnumToStrings.PartyRoleToString(currentRole), Spring.UI.Utils.EnumToStrings.PartyRoleToString(roleToUpdate)));
                }
            }
            else
            {
                // Demotion is the current role's integer minus one, so 2 becomes 1.
                roleToUpdate = (PartyUserRole)((int)currentRole - 1);
                SetMessage(string.Format("Are you sure you want to demote {0} from {1} to {2}?", dName, Spring.UI.Utils.EnumToStrings.PartyRoleToString(currentRole), Spring.UI.Utils.EnumToStrings.PartyRoleToString(roleToUpdate)));
            }
            AddButton(TextDB.GetText(StringID.Cancel), true);
            AddButton(TextDB.GetText(StringID.OK), false);
        }

        public override void UpdatePopUp(GalvoVio.Player.Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (state == PromoteMemberState.CONFIRM)
            {
                int buttonPressed = -1;
                UpdatePopUpButtons(player, deltaTime, out buttonPressed);
                if (buttonPressed == 0)
                {
                    Deactivate();
                }
                else if (buttonPressed == 1)
                {
                    bool isclan;
                    PartyList partylist = socialmanager.GetUser().Partylists.GetThisParty(type, out isclan);
                    // The change is sent with the clan's ID, the member ID, the role computed in
                    // the constructor and the list's PartyLimit.
                    socialmanager.GetUser().UpdateUserRole(type, partylist.GetClanDescriptor().ClanID, id, roleToUpdate, partylist.PartyLimit);
                    SetMessage(TextDB.GetText(StringID.Waiting));
                    RemoveAllButtons();
                    SetBlockDismiss(true);
                    state = PromoteMemberState.WAITING;
                }
            }
            else if (state == PromoteMemberState.WAITING)
            {
                // Same backward scan as the kick popup, matching UpdateUserRole results; the
                // promote flag only chooses the wording of the reply.
                for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                {
                    if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.UpdateUserRole)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                        {
                            state = PromoteMemberState.SUCCESS;
                            if (promote)
                            {
                                SetMessage(dName + " successfully promoted!");
                            }
                            else
                            {
                                SetMessage(dName + " successfully demoted!");
                            }
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        else
                        {
                            state = PromoteMemberState.FAIL;
                            if (promote)
                            {
                                SetMessage("Failed to promote " + dName);
                            }
                            else
                            {
                                SetMessage("Failed to demote " + dName);
                            }
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        ServerRequestPublicStatue.serversresults.RemoveAt(i);
                    }
                }
            }
            else
            {
                int buttonPressed = -1;
                UpdatePopUpButtons(player, deltaTime, out buttonPressed);
                if (buttonPressed > -1)
                {
                    // Any button closes the popup; a success also forces the clan page to
                    // VIEW_CLAN.
                    Deactivate();
                    if (state == PromoteMemberState.SUCCESS)
                    {
                        Spring.UI.Panel.SubPanel.Clan.ClanPageManager.ForceToThisClanPanel(Spring.UI.Panel.SubPanel.Clan.ClanPageState.VIEW_CLAN);
                    }
                }
            }
        }

    }

    /// <summary>
    /// A 768 by 512 frame with no text or buttons. Its UpdatePopUp is empty and does not call the
    /// base, so the slide, blackout and frame are not advanced through it.
    /// </summary>
    class ViewClanInfoPopup : PopupDialogBase
    {
        public ViewClanInfoPopup()
            : base(string.Empty, 768, 512)
        {

        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
        }
    }

    /// <summary>
    /// Same four-step flow as the kick states, used for a display name change.
    /// </summary>
    enum ConfirmChangeDisplayNameState
    {
        CONFIRM,
        WAITING,
        SUCCESS,
        FAIL
    }

    class ConfirmChangeDisplayNamePopup : PopupDialogBase
    {
        private string DisplayName;
        private ConfirmChangeDisplayNameState State;

        public ConfirmChangeDisplayNamePopup(string displayNameSelected)
            : base(string.Empty)
        {
            // The connection is checked once, at construction. Without it the popup starts in FAIL
            // with a retry message and one OK button, and no request is sent.
            if (SpringCommManager.Singleton.ConnectedToServer)
            {
                State = ConfirmChangeDisplayNameState.CONFIRM;
                DisplayName = displayNameSelected;
                // ChangeNameCheck is used as a format string and gets the chosen name as its first
                // argument.
                SetMessage(string.Format(TextDB.GetText(StringID.ChangeNameCheck), displayNameSelected));
                AddButton(TextDB.GetText(StringID.Cancel), true);
                AddButton(TextDB.GetText(StringID.Change), false);
            }
            else
            {
                State = ConfirmChangeDisplayNameState.FAIL;
                SetMessage(TextDB.GetText(StringID.NoServerConnectionRetry));
                AddButton(TextDB.GetText(StringID.OK), true);
            }
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (State == ConfirmChangeDisplayNameState.CONFIRM)
            {
                int buttonPressed = -1;
                UpdatePopUpButtons(player, deltaTime, out buttonPressed);
                if (buttonPressed == 0)
                {
                    //cancel
                    Deactivate();
                }
                else if (buttonPressed == 1)
                {
                    // The request goes out only on the Change button, index 1.
                    socialmanager.GetUser().SetNewDisplayName(DisplayName, true);
                    SetMessage(TextDB.GetText(StringID.Waiting));
                    RemoveAllButtons();
                    State = ConfirmChangeDisplayNameState.WAITING;
                    SetBlockDismiss(true);
                }
            }
            else if (State == ConfirmChangeDisplayNameState.WAITING)
            {
                // Waits for a ChangeDisplayName result in the shared list and consumes it, as the
                // other popups do.
                for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                {
                    if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.ChangeDisplayName)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                        {
                            State = ConfirmChangeDisplayNameState.SUCCESS;
                            SetMessage(string.Format(TextDB.GetText(StringID.ChangeNameSuccess), DisplayName));
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        else
                        {
                            State = ConfirmChangeDisplayNameState.FAIL;
                            SetMessage(TextDB.GetText(StringID.ChangeNameFailed));
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        ServerRequestPublicStatue.serversresults.RemoveAt(i);
                    }
                }
            }
            else if (State == ConfirmChangeDisplayNameState.SUCCESS || State == ConfirmChangeDisplayNameState.FAIL)
            {
                int buttonPressed = -1;
                UpdatePopUpButtons(player, deltaTime, out buttonPressed);
                if (buttonPressed > -1)
                {
                    // Closing after success or failure switches the panel by orientation:
                    // DISPLAY_NAME in landscape, COUNT otherwise. This also happens when the popup
                    // started in FAIL for lack of a connection.
                    if (Orientation.IsLandscape)
                    {
                        SpringUI_Main.Instance.ChangeState(SubPanelState.DISPLAY_NAME);
                    }
                    else
                    {
                        SpringUI_Main.Instance.ChangeState(SubPanelState.COUNT);
                    }
                    Deactivate();
                }

            }
        }
    }

    /// <summary>
    /// Sends an add-friend request for a friend code as soon as it is constructed, not when the
    /// queue shows it, then waits for the AddUserToFriends result.
    /// </summary>
    class AddFriendWithCodePopup : PopupDialogBase
    {
        /// <summary>
        /// True while the request is out; when false the popup only waits for its OK button.
        /// </summary>
        private bool IsWaiting;
        private string FriendCodeRequested;

        /// <summary>
        /// The base text starts as the waiting string. It stays hidden while dismissal is blocked
        /// and is replaced once a result or the no-connection text is set.
        /// </summary>
        public AddFriendWithCodePopup(string friendcode, SocialManagerMain socialmanager)
            : base(TextDB.GetText(StringID.Waiting))
        {
            if (SpringCommManager.Singleton.ConnectedToServer)
            {
                socialmanager.GetUser().AddUserFromFriendCode(friendcode);
                IsWaiting = true;
                FriendCodeRequested = friendcode;
                SetBlockDismiss(true);
            }
            else
            {
                IsWaiting = false;
                SetBlockDismiss(false);
                SetMessage(TextDB.GetText(StringID.NoServerConnectionRetry));
                AddButton(TextDB.GetText(StringID.OK), true);
            }
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (IsWaiting)
            {
                for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                {
                    if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.AddUserToFriends)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                        {
                            bool success;
                            // A reply with no error finishes the wait. The new friend is looked up
                            // in the connected-player list by the requested code as a PIXID and
                            // named by its display name; if it is not found there, the code is
                            // shown instead.
                            ConnectedPlayer c = socialmanager.GetUser().connectedPlayers.GetConnectedPlayerByID(SocialType.PIX, FriendCodeRequested, out success);
                            IsWaiting = false;
                            SetMessage(string.Format(TextDB.GetText(StringID.FriendAdded), success ? c.socialdata.PrimaryDisplayName : FriendCodeRequested));
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        else
                        {
                            IsWaiting = false;
                            // SetErrorMessage changes the text without rebuilding the paragraph.
                            // The AddButton call that follows runs SetPositionsOnRotate, which
                            // lays out the new text.
                            SetErrorMessage(ServerRequestPublicStatue.serversresults[i].error);
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        ServerRequestPublicStatue.serversresults.RemoveAt(i);
                    }
                }
            }
            else
            {
                int buttonPressed = -1;
                UpdatePopUpButtons(player, deltaTime, out buttonPressed);
                if (buttonPressed > -1)
                {
                    Deactivate();
                }

            }
        }
    }

    /// <summary>
    /// Tells the user a party list is full by filling PartyListMax with the list's limit and its
    /// party type's name; any button closes it.
    /// </summary>
    class FriendsLimitPopup : PopupDialogBase
    {
        public FriendsLimitPopup(PartyList party)
            : base(string.Empty)
        {
            int playerLimit = party.GetPeopleLimitForThisParty();
            int currentCount = party.GetPlayerCount();
            string partyName = Spring.UI.Utils.EnumToStrings.PartyTypeToString(party.partyType);
            string displayMsg = string.Format(TextDB.GetText(StringID.PartyListMax), playerLimit, partyName);
            SetMessage(displayMsg);
            AddButton(TextDB.GetText(StringID.OK), true);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            int buttonPressed = -1;
            UpdatePopUpButtons(player, deltaTime, out buttonPressed);
            if (buttonPressed > -1)
            {
                Deactivate();
            }
        }
    }

    /// <summary>
    /// Reports how many friends were removed and switches the panel when it closes.
    /// </summary>
    class RemoveFriendsPopup : PopupDialogBase
    {
        public RemoveFriendsPopup(int numFriendsRemoved, int numFriendsNotRemovedDueToInClan)
            : base("Please wait")
        {
            StringBuilder sb = new StringBuilder();
            // For example, 0 and 0 gives "No one was removed"; 3 and 0 gives "3 " plus the
            // RemoveVictory text. 3 and 2 adds a ~ and RemoveFailedDueToInClan formatted with 2,
            // and 0 and 2 gives only that second part.
            if (numFriendsRemoved == 0 && numFriendsNotRemovedDueToInClan == 0)
            {
                sb.Append("No one was removed");
                SetMessage(sb.ToString());
            }
            else
            {
                if (numFriendsRemoved > 0)
                {
                    sb.Append(numFriendsRemoved).Append(" ").Append(TextDB.GetText(StringID.RemoveVictory));
                }
                if (numFriendsNotRemovedDueToInClan > 0)
                {
                    if (numFriendsRemoved > 0)
                    {
                        sb.Append("~");
                    }
                    sb.Append(string.Format(TextDB.GetText(StringID.RemoveFailedDueToInClan), numFriendsNotRemovedDueToInClan));
                }

                SetMessage(sb.ToString());
            }
            AddButton(TextDB.GetText(StringID.OK), true);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            int buttonPressed = -1;
            UpdatePopUpButtons(player, deltaTime, out buttonPressed);
            if (buttonPressed > -1)
            {
                if (Orientation.IsLandscape)
                {
                    SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN);
                }
                else
                {
                    SpringUI_Main.Instance.ChangeState(SubPanelState.COUNT);
                }
                Deactivate();
            }
        }

        /// <summary>
        /// Overriding Deactivate makes the panel switch happen on every way out. That includes the
        /// dismiss button and back button handled by UpdatePopupDismissButton, which call
        /// Deactivate without going through UpdatePopUp.
        /// </summary>
        public override void Deactivate()
        {
            base.Deactivate();
            if (Orientation.IsLandscape)
            {
                SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN);
            }
            else
            {
                SpringUI_Main.Instance.ChangeState(SubPanelState.COUNT);
            }
        }
    }

    /// <summary>
    /// Holds one popup's frame, message paragraph and buttons, and animates its slide with a lerp
    /// value. A value of 0 is fully on screen and 1 is one reference screen height below; the
    /// blackout behind fades between 0 and 0.7 alpha.
    /// </summary>
    class PopupDialogBase
    {
        #region VARS
        BlackOut blackout;
        BackgroundFrame frame;

        internal List<newButtonBase> buttons;
        /// <summary>
        /// Index into buttons of the button that also closes the popup, or -1 for none.
        /// </summary>
        int dismissButtonIndex;
        string Message;
        /// <summary>
        /// Rebuilt from Message on every SetPositionsOnRotate call.
        /// </summary>
        ParagraphTeletext Paragraph;
        /// <summary>
        /// Vertical offset that centres the paragraph on vlocation.
        /// </summary>
        Vector2 LinePos;
        LerpHandler_Float lerper;
        WaitingRenderer waitRender;
        /// <summary>
        /// While set, text and buttons are hidden in favour of the waiting renderer, and no button
        /// or back press can close the popup.
        /// </summary>
        bool BlockDismiss;
        /// <summary>
        /// Fixed centre of the frame; every drawn part adds the slide offset to it.
        /// </summary>
        Vector2 vlocation;
        float width;
        float height;
        #endregion


        public PopupDialogBase(string message, float _width = 512, float _height = 384)
        {
            lerper = new LerpHandler_Float();
            // Starts the slide from 1, off-screen, toward 0, the same call Activate makes.
            lerper.SetLerp(true, 1f, 0f, 3f, false);
            Message = message;
            waitRender = new WaitingRenderer();
            vlocation = new Vector2(512, 384);
            width = _width;
            height = _height;
            // The frame must exist before SetPositionsOnRotate below, which places it and the
            // buttons.
            frame = FrameFactory.CreateBackgroundFrame(width, height, ColourData.PopupFrameColour);
            frame.SetLocation(vlocation);
            blackout = new BlackOut();
            blackout.SetAlpha(false, 0.2f, 0.0f, 0.7f);
            dismissButtonIndex = -1;
            buttons = new List<newButtonBase>();
            // SetPositionsOnRotate is virtual, so an override would run here before the subclass
            // constructor body has set its own fields.
            SetPositionsOnRotate();
        }

        #region SETTERS
        public void SetBlockDismiss(bool block)
        {
            BlockDismiss = block;
        }

        public void SetMessage(string text)
        {
            Message = text;
            // With the caps theme a null text would throw on ToUpper, which is why the
            // constructors here pass an empty string rather than null.
            if (CurrentTheme.RenderTextInCaps)
            {
                Message = Message.ToUpper();
            }
            // Rebuilds the paragraph so the new text is laid out at once.
            SetPositionsOnRotate();
        }

        public void SetErrorMessage(ServerCommunicationErrorType error)
        {
            // Defaults to ErrorUnknown, which API_SCOPE_QUERY, ERROR_PARSING_USER_NAME and any
            // unlisted error keep. Unlike SetMessage, it neither uppercases nor rebuilds the
            // paragraph.
            Message = TextDB.GetText(StringID.ErrorUnknown);
            switch (error)
            {
                case ServerCommunicationErrorType.BAD_CONNECTION_TIMEOUT:
                    Message = TextDB.GetText(StringID.ErrorTimeOut);
                    break;

                case ServerCommunicationErrorType.BAD_CONNECTION_UNKNOWN:
                    Message = TextDB.GetText(StringID.ErrorUnknown);
                    break;

                case ServerCommunicationErrorType.NO_INTERNET_CONNECTION:
                    Message = TextDB.GetText(StringID.ErrorInternet);
                    break;

                case ServerCommunicationErrorType.NO_SERVER_CONNECTION:
                    Message = TextDB.GetText(StringID.ErrorNoServer);
                    break;

                case ServerCommunicationErrorType.API_SCOPE_QUERY:
                    break;

                //friend code errors
                case ServerCommunicationErrorType.USER_NOT_FOUND:
                    Message = TextDB.GetText(StringID.NoUserWithThisFriendCode);
                    break;
                case ServerCommunicationErrorType.ERROR_PARSING_USER_NAME:
                    break;
            }
        }

        public void AddButton(string buttonText, bool isDismissButton = false)
        {
            // Every button is made with the same 150 length setting; its place is set by
            // SetPositionsOnRotate.
            newButtonBase btn = ButtonFactory.CreateNewButton(buttonText, DefaultButtonLength.COUNT, 150f);
            buttons.Add(btn);
            if (isDismissButton)
            {
                // If more than one button is added with the flag, the last one becomes the dismiss
                // button.
                dismissButtonIndex = buttons.Count - 1;
            }
            SetPositionsOnRotate();
        }

        public void RemoveAllButtons()
        {
            // With the list cleared, the dismiss index must not point at a button that is gone.
            dismissButtonIndex = -1;
            buttons.Clear();
            SetPositionsOnRotate();
        }
        #endregion

        #region VISIBILITY
        public void Activate()
        {
            lerper.SetLerp(true, 1f, 0f, 3f, false);
            blackout.SetAlpha(false, 0.2f, 0.0f, 0.7f);
        }

        public virtual void Deactivate()
        {
            lerper.SetLerp(true, 0, 1f, 3f, false);
            blackout.SetAlpha(false, 0.2f, 0.7f, 0.0f);
        }

        public bool PopUpDismissed()
        {
            // True only once a Deactivate slide has fully finished. An Activate slide starts at 1
            // but targets 0, so it does not count.
            return (lerper.TargetValue == 1f && lerper.Value == 1f);
        }
        #endregion

        #region Updates
        /// <summary>
        /// Called by the queue after UpdatePopUp. While dismissal is blocked it clears the caller's
        /// back-button flag so nothing else acts on it. Otherwise a press on the dismiss button, or
        /// the back button, starts the slide out; unlike UpdatePopUpButtons, this also runs while
        /// the popup is sliding.
        /// </summary>
        public void UpdatePopupDismissButton(Player player, float deltaTime, ref bool backButtonPressed)
        {
            if (BlockDismiss && backButtonPressed)
            {
                backButtonPressed = false;
            }

            if (!BlockDismiss)
            {
                if (dismissButtonIndex > -1)
                {
                    buttons[dismissButtonIndex].Update(deltaTime);
                    Vector2 verticalOffset = new Vector2(0f, lerper.Value * 768f);
                    // A touch matched with false only sets the hover look. A match with true, or
                    // the back button, closes the popup.
                    if (buttons[dismissButtonIndex].CheckTouch(player, verticalOffset, false))
                    {
                        buttons[dismissButtonIndex].SetIsMouseOver(true);
                    }
                    else if (buttons[dismissButtonIndex].CheckTouch(player, verticalOffset, true) || backButtonPressed)
                    {
                        Deactivate();
                    }
                }
            }
        }

        /// <summary>
        /// Advances the slide, blackout and frame each frame, and the waiting animation only while
        /// dismissal is blocked; the overrides call this first.
        /// </summary>
        public virtual void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            lerper.UpdateLerpHandler(deltaTime);
            blackout.UpdateBlackOut(deltaTime);
            frame.UpdateBackgroundFrame(deltaTime);

            if (BlockDismiss)
            {
                waitRender.UpdateWaitingRenderer(deltaTime);
            }
        }

        /// <summary>
        /// Sets buttonPressed to the index of a button matched by CheckTouch with true this frame,
        /// or -1. Buttons are checked only when the popup is fully in with a target of 0, so a
        /// sliding popup ignores touches; if several match, the highest index wins.
        /// </summary>
        internal void UpdatePopUpButtons(Player player, float deltatime, out int buttonPressed)
        {
            buttonPressed = -1;
            Vector2 verticalOffset = new Vector2(0f, lerper.Value * Galvovio.ReferenceScreenRes.Y);
            if (lerper.Value == 0f && lerper.TargetValue == 0f)
            {
                if (!BlockDismiss)
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        buttons[i].Update(deltatime);
                        if (buttons[i].CheckTouch(player, verticalOffset, false))
                        {
                            buttons[i].SetIsMouseOver(true);
                        }
                        else if (buttons[i].CheckTouch(player, verticalOffset, true))
                        {
                            buttonPressed = i;
                        }
                    }
                }
                // Moving the first touch point off-screen stops later checks in the same frame
                // from seeing that touch. This happens whenever the popup is fully in, whether or
                // not dismissal is blocked.
                player.touchinput.MultiTouchTouchLocations[0] = new Vector2(-1000f, -1000f);
            }
        }
        #endregion

        #region Drawing
        /// <summary>
        /// Draws the blackout, then the frame at its slide offset, then either the waiting renderer
        /// or the paragraph and buttons.
        /// </summary>
        public virtual void DrawPopUp(GalvoVio.SpringFont springfont, SpriteBatch spritebatch)
        {
            blackout.DrawBlackOut(spritebatch);
            Vector2 verticalOffset = new Vector2(0f, lerper.Value * Galvovio.ReferenceScreenRes.Y);
            frame.DrawBackgroundFrame(verticalOffset, spritebatch);
            if (BlockDismiss)
            {
                waitRender.DrawWaitingRenderer(verticalOffset, springfont, spritebatch);
            }
            else
            {
                Paragraph.DrawParagraphTeletext(springfont, spritebatch, vlocation + verticalOffset + LinePos);
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].DrawButtonBase(verticalOffset, springfont, spritebatch);
                }
            }
        }
        #endregion

        #region SET POSITIONS
        /// <summary>
        /// Lays out the frame, spreads the buttons evenly along its width and rebuilds the message
        /// paragraph. It runs from the constructor, SetMessage, AddButton, RemoveAllButtons and the
        /// queue's rotation call.
        /// </summary>
        public virtual void SetPositionsOnRotate()
        {
            frame.SetPositionsOnRotate();
            frame.SetLocation(vlocation);
            //buttons
            if (buttons != null && buttons.Count > 0)
            {
                // Buttons sit at steps of width/(count+1) from the frame's left edge. For a frame
                // 512 wide centred at x 512 with two buttons, the step is about 170.7, placing
                // them at about 426.7 and 597.3.
                float goTo = frame.vScale.X / (buttons.Count + 1);
                float xMod = goTo;
                float buttonadjust = 1f;
                if (Orientation.IsLandscape)
                {
                    buttonadjust = Galvovio.UltraWideSreenUpwardsMultiplier;
                }
                for (int i = 0; i < buttons.Count; i++)
                {
                    // Each button's y is the frame's bottom edge raised by the button's height,
                    // scaled by the landscape multiplier.
                    Vector2 currentLocation = new Vector2(vlocation.X - frame.vScale.X * 0.5f + goTo, vlocation.Y + frame.vScale.Y * 0.5f - buttons[i].GetHeight() * buttonadjust);
                    buttons[i].SetPositionsOnRotate();
                    buttons[i].SetLocation(currentLocation);
                    goTo += xMod;
                }
            }

            // This local width hides the field and sets the paragraph's wrap width before
            // orientation scaling.
            float width = 150f;
            float lineheight = OrientationMath.GetScaleToMatchRotation(3f, false);
            Paragraph = new ParagraphTeletext(false);
            if (CurrentTheme.RenderTextInCaps)
            {
                Message = Message.ToUpper();
            }
            Paragraph.SetUpParagraph(AssetContainer.Font, Message, OrientationMath.GetScaleToMatchRotation(width, true), lineheight, TextSettings.LineHeightMultiplier);
            Paragraph.AutoCompleteParagraph();
            Paragraph.linemaker.SetAllColours(ColourData.PopupTextColour);
            Paragraph.linemaker.UpperCase = CurrentTheme.RenderTextInCaps;
            // Shifting up by half the paragraph's height centres the text on vlocation, so a
            // paragraph 100 high starts 50 above the centre.
            LinePos = new Vector2(0f, -Paragraph.linemaker.calculatTotalHeight() * 0.5f);
            waitRender.SetPositionsOnRotate();
        }
        #endregion
    }

    /// <summary>
    /// Shows queued popups one at a time through a single instance created on first access.
    /// </summary>
    class PopupQueueManager
    {
        private static PopupQueueManager instance;
        private Queue<PopupDialogBase> PopupQueue;
        PopupDialogBase CurrentPopup;

        internal static PopupQueueManager Singleton
        {
            get
            {
                if (instance == null)
                {
                    instance = new PopupQueueManager();
                }
                return instance;
            }
        }

        private PopupQueueManager()
        {
            PopupQueue = new Queue<PopupDialogBase>();
        }
        #region UTIL
        /// <summary>
        /// Drops the current popup at once, without its slide out.
        /// </summary>
        public void ClearPopupQueue()
        {
            PopupQueue.Clear();
            CurrentPopup = null;
        }
        #endregion
        /// <summary>
        /// Nothing is activated here; each popup's constructor has already started its slide in.
        /// </summary>
        public void AddPopupToQueue(PopupDialogBase popup)
        {
            PopupQueue.Enqueue(popup);
        }

        public void UpdatePopupQueueManager(Player player, SocialManagerMain socialmanager, float deltaTime, ref bool backButtonPressed)
        {
            // A popup is dequeued only when none is current, so the next one appears the frame
            // after the previous one has fully slid out.
            if (PopupQueue.Count > 0 && CurrentPopup == null)
            {
                CurrentPopup = PopupQueue.Dequeue();
            }

            if (CurrentPopup != null)
            {
                CurrentPopup.UpdatePopUp(player, socialmanager, deltaTime);
                CurrentPopup.UpdatePopupDismissButton(player, deltaTime, ref backButtonPressed);
                // The popup is released only once its slide out has finished, so it is still drawn
                // while leaving.
                if (CurrentPopup.PopUpDismissed())
                {
                    CurrentPopup = null;
                }
            }

        }

        public void DrawPopupQueueManager(GalvoVio.SpringFont springfont, SpriteBatch spritebatch)
        {
            if (CurrentPopup != null)
            {
                CurrentPopup.DrawPopUp(springfont, spritebatch);
            }
        }

        public bool PopupActive()
        {
            return CurrentPopup != null;
        }

        /// <summary>
        /// Only the current popup is laid out again; queued popups keep the layout from their
        /// construction until shown.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            if (CurrentPopup != null)
            {
                CurrentPopup.SetPositionsOnRotate();
            }
        }
    }

    /// <summary>
    /// Shows a fixed about text with one OK button. It does not override UpdatePopUp, so it closes
    /// only through UpdatePopupDismissButton.
    /// </summary>
    class AboutSelvanexPopup : PopupDialogBase
    {

        public AboutSelvanexPopup()
            : base(string.Empty)
        {
            StringBuilder s = new StringBuilder();
            s.Append("About Selvanex~");
            s.Append("It's a universe created by Aldezo!");
            AddButton(TextDB.GetText(StringID.OK), true);
            string result = s.ToString();
            if (CurrentTheme.RenderTextInCaps)
            {
                result = result.ToUpper();
            }
            SetMessage(result);
        }
    }

    /// <summary>
    /// Offers Facebook logout. Cancel, the dismiss button at index 0, is closed by
    /// UpdatePopupDismissButton, so UpdatePopUp acts only on Logout at index 1 and signs out before
    /// sliding away.
    /// </summary>
    class FacebookSocialPopup : PopupDialogBase
    {
        public FacebookSocialPopup(SocialManagerMain socialmanager)
            : base(string.Empty)
        {
            AddButton(TextDB.GetText(StringID.Cancel), true);
            AddButton(TextDB.GetText(StringID.Logout), false);
            string result = TextDB.GetText(StringID.FacebookLogout);
            if (CurrentTheme.RenderTextInCaps)
            {
                result = result.ToUpper();
            }
            SetMessage(result);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            int buttonPressed = -1;
            UpdatePopUpButtons(player, deltaTime, out buttonPressed);
            if (buttonPressed > -1)
            {
                if (buttonPressed == 1)
                {
                    socialmanager.SignOut(SocialType.Facebook);
                    Deactivate();
                }
            }
        }
    }
}
