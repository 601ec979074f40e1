/*
 * Waits, with dismissal blocked, for the server's answer to a find-clan-by-ID request and hands a
 * found clan to the caller's callback. On success, the party type, clan ID, name and member count
 * from the result go to the callback and the popup closes. A 404 shows a not-found message and
 * other errors show a generic one, each with an OK button and dismissal allowed again. When
 * DebugFlags.SkipServer is set, no results are read and a no-server message is shown instead.
 */
using Microsoft.Xna.Framework;
using GalvoVio.Player;
using BrasaVel;
using BrasaVel.ServerQuery;
using Spring.UI.Localization;
namespace Spring.UI.Popup
{
    internal class FindClanByIdPopup : PopupDialogBase
    {
        public FindClanByIdPopup(FindClanByIdPopup.OnReceivedClanInfo callback) : base(TextDB.GetText(StringID.Waiting), 512f, 384f)
        {
            this.OnReceivedClanInfoCallback = callback;
            base.SetBlockDismiss(true);
            this.IsWaiting = true;
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (!DebugFlags.SkipServer)
            {
                // The count check skips the loop when no results are queued; matching results are
                // removed once handled so they are not seen again.
                if (this.IsWaiting && ServerRequestPublicStatue.serversresults.Count > 0)
                {
                    for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                    {
                        if (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.SERVER_REQUEST_GET_PARTY_BY_ID)
                        {
                            if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                            {
                                this.OnReceivedClanInfoCallback(ServerRequestPublicStatue.serversresults[i].partyType, ServerRequestPublicStatue.serversresults[i].ClanID, ServerRequestPublicStatue.serversresults[i].ClanName, ServerRequestPublicStatue.serversresults[i].MemberCount);
                                base.Deactivate();
                            }
                            else if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.HTTP_ERROR_404)
                            {
                                base.SetMessage(TextDB.GetText(StringID.FindClanFailed));
                                base.AddButton(TextDB.GetText(StringID.OK), true);
                                base.SetBlockDismiss(false);
                            }
                            else
                            {
                                base.SetMessage(TextDB.GetText(StringID.ErrorUnknown));
                                base.AddButton(TextDB.GetText(StringID.OK), true);
                                base.SetBlockDismiss(false);
                            }
                            ServerRequestPublicStatue.serversresults.RemoveAt(i);
                        }
                    }
                    return;
                }
            }
            else if (this.IsWaiting)
            {
                this.IsWaiting = false;
                base.SetMessage(TextDB.GetText(StringID.ErrorNoServer));
                base.AddButton(TextDB.GetText(StringID.OK), true);
                base.SetBlockDismiss(false);
            }
        }

        public FindClanByIdPopup.OnReceivedClanInfo OnReceivedClanInfoCallback;

        private bool IsWaiting;

        /// <summary>
        /// Signature of the callback that receives the found clan's party type, ID, name and member
        /// count.
        /// </summary>
        public delegate void OnReceivedClanInfo(Spring.Comms.PartyType partytype, string clanID, string clanName, int memberCount);
    }
}
