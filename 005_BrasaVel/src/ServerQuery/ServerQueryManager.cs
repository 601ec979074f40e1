using BrasaVel.ServerQuery.ReddemCode;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinder;
using Spring.DataBinding.Data;
using System;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Starts the user's server queries (a redeem one at a time) and posts how each ended to
    /// ServerRequestPublicStatue.serversresults.
    /// </summary>
    public class ServerQueryManager
    {
        static CurrentServerRequestType runningrequest = CurrentServerRequestType.NONE;

        public static bool GetIsRunningServerRequest()
        {
            return runningrequest != CurrentServerRequestType.NONE;
        }

        public static void TryToRedeemCode(String Code, UserData user)
        {
            bool HasPixID;
            runningrequest = CurrentServerRequestType.RedeemCode;
            CodeRemptionManager.StartRequest(Code, user.GetPixUID(out HasPixID), user.ThisGame);
        }

        /// <summary>
        /// Called each frame; a running redeem ends once its answer is handled.
        /// </summary>
        public static void UpdateServerQueryManager(UserData user)
        {
            if (runningrequest == CurrentServerRequestType.RedeemCode && CodeRemptionManager.UpdateCodeRemptionManager(user))
            {
                runningrequest = CurrentServerRequestType.NONE;
            }
        }

        /// <summary>
        /// Sends a party or friend-code query with the asker's PIX account and display name. Its
        /// answer brings the user's copy in line (UserData.TakePartyAnswer) and its result is posted;
        /// a failed query posts TimeOut on a timeout and NO_SERVER_CONNECTION otherwise, at once
        /// when there is no connection.
        /// </summary>
        internal static void PartyQuery(UserData user, CurrentServerRequestType requesttype, PartyType partytype, String PartyID = "", String Name = "", String PixUID = "", PartyUserRole Role = PartyUserRole.PENDING, int PartyLimit = 0)
        {
            bool HasPixID;
            PartyQueryRequest request = new PartyQueryRequest { RequestType = (int)requesttype, PIXID = user.GetPixUID(out HasPixID), DisplayName = user.GetMyDisplayNameAsString(), PartyType = (int)partytype, PartyID = PartyID, Name = Name, MemberPIXID = PixUID, Role = (int)Role, PartyLimit = PartyLimit };
            ServerResultsEntry result = new ServerResultsEntry(requesttype, ServerCommunicationErrorType.NO_SERVER_CONNECTION);
            result.partyType = partytype;
            RequestProcessed answered = delegate (Object inResponse)
            {
                PartyQueryResponse response = inResponse as PartyQueryResponse;
                ErrorDataPacket error = inResponse as ErrorDataPacket;
                if (response != null)
                {
                    result.error = (ServerCommunicationErrorType)response.Result;
                    user.TakePartyAnswer(result, response);
                }
                else if (error != null && error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    result.error = ServerCommunicationErrorType.TimeOut;
                }
                ServerRequestPublicStatue.serversresults.Add(result);
            };
            if (!SpringCommManager.Singleton.DoRequest<PartyQueryResponse, PartyQueryRequest>(request, answered, true))
            {
                answered(null);
            }
        }
    }
}
