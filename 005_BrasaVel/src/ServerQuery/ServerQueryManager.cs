using BrasaVel.ServerQuery.ReddemCode;
using Spring.Comms;
using System;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Starts the user's server queries one at a time and posts how each ended to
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
        /// Party and friend-code queries have no request data in the comms layer, so none can
        /// reach the server: each ends at once as NO_SERVER_CONNECTION.
        /// </summary>
        internal static void PartyQuery(CurrentServerRequestType requesttype, PartyType partytype)
        {
            ServerResultsEntry result = new ServerResultsEntry(requesttype, ServerCommunicationErrorType.NO_SERVER_CONNECTION);
            result.partyType = partytype;
            ServerRequestPublicStatue.serversresults.Add(result);
        }
    }
}
