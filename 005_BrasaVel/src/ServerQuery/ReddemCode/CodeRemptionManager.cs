/*
 * Runs one promo-code redemption at a time and applies its result when a later poll finds it.
 * StartRequest keeps its arguments in static fields and starts a DoRedeemCodeOnServer, whose
 * callback ServerResponded stores the reply. UpdateCodeRemptionManager is then polled. It retries
 * a Server_Timeout reply with the stored arguments, posts Server_Timed_Out or too many timeouts to
 * ServerRequestPublicStatue.serversresults, and hands any other reply to the user's promo code
 * container. All state is static, so a second StartRequest before the reply overwrites the stored
 * code.
 */
using Spring.Comms;
using Spring.DataBinding.Data;
using BrasaVel.ServerQuery.Requests.PromoCode;
using BrasaVel.User;
using System;

namespace BrasaVel.ServerQuery.ReddemCode
{
    class CodeRemptionManager
    {
        static RemptionCodeVallidResponse response;
        /// <summary>
        /// Retry count for the current code, taken from StartRequest's Recursion argument, which is
        /// 0 by default.
        /// </summary>
        static int RecursionValue = 0;
        static String Code;
        static String PIXID;
        static SocialType socialtype;
        internal static void StartRequest(String _Code, String _PIXID, SocialType _socialtype, int Recursion = 0)
        {
            Code = _Code;
            PIXID = _PIXID;
            socialtype = _socialtype;
            RecursionValue = Recursion;
              RemptionCodeVallidRequest request = new RemptionCodeVallidRequest(PIXID, Code,(int)socialtype);
              // The callback can run inside this constructor when the send is refused, so response
              // may already be set when StartRequest returns.
              DoRedeemCodeOnServer doreddemrequest = new DoRedeemCodeOnServer(ServerResponded, request);
        }


        public static void ServerResponded(RemptionCodeVallidResponse _response)
        {
            response = _response;
     
        }

        public static bool UpdateCodeRemptionManager(UserData user)
        {
            if (response != null)
            {
                if (response.RequestResult == RedeemErrorType.Server_Timeout)
                {
                    // From a fresh start at 0, retries run with counts 1, 2 and 3, and a fourth
                    // Server_Timeout is reported as UnknownError.
                    if (RecursionValue < 3)
                    {
                        RecursionValue++;
                        // Cleared before restarting because the restart may set it again at once;
                        // the method then returns false while the retry is pending.
                        response = null;
                        StartRequest(Code,PIXID,socialtype,RecursionValue);
                    }
                    else
                    {
                        ServerResultsEntry Results = new ServerResultsEntry(CurrentServerRequestType.RedeemCode, ServerCommunicationErrorType.UnknownError);
                        ServerRequestPublicStatue.serversresults.Add(Results);
                        response = null;
                        return true;
                    }
                }
                else if (response.RequestResult == RedeemErrorType.Server_Timed_Out)
                {
                    ServerResultsEntry Results = new ServerResultsEntry(CurrentServerRequestType.RedeemCode, ServerCommunicationErrorType.TimeOut);
                    ServerRequestPublicStatue.serversresults.Add(Results);
                    response = null;
                    return true;
                }
                else
                {
                    // Every reply except the two timeout kinds, successful or not, is passed on
                    // with the stored code.
                    user.promocodecontainer.CodeRedeemption_Response(response, Code, user);
                   
                    user.SetThisUserWantsToSave(true);
                    response = null;

                    return true;
                }
                    
            }
            return false;
        }

    }
}
