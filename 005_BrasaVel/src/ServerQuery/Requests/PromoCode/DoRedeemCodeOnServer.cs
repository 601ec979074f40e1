/*
 * Sends one redeem-code request through SpringCommManager and passes the result to the caller's
 * callback as a RemptionCodeVallidResponse. A real reply is forwarded unchanged, and a refused
 * send or an error reply is turned into a response built here. The constructor both stores the
 * callback and sends, so creating the object is all a caller does.
 */
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinder;
using Spring.DataBinding.Data;
using System;

namespace BrasaVel.ServerQuery.Requests.PromoCode
{
    class DoRedeemCodeOnServer
    {
        Del_CheckPromoCodeOnServer delegateCallback;

        public DoRedeemCodeOnServer(Del_CheckPromoCodeOnServer inCallback, RemptionCodeVallidRequest inRequest)
        {
            delegateCallback = inCallback;
            // The callback has to be stored first, because DoRequest can call it before the
            // constructor returns.
            DoRequest(inRequest);
        }
        void DoRequest(RemptionCodeVallidRequest inRequest)
        {
            // CallToDelegate is the completion handler; a false return is handled at once below.
            bool result = SpringCommManager.Singleton.DoRequest<RemptionCodeVallidResponse, RemptionCodeVallidRequest>(inRequest, new RequestProcessed(CallToDelegate), true);
         
            if (result == false)
            {
                // it didnt work - call the delegate right away with a timeout response
                RemptionCodeVallidResponse codeReplyMissing = new RemptionCodeVallidResponse();
                codeReplyMissing.RequestResult = RedeemErrorType.Server_Timeout;
                delegateCallback(codeReplyMissing);
            }
        }

        //------------------------------------------------------------------------
        // CallToDelegate
        //------------------------------------------------------------------------
        void CallToDelegate(System.Object inResponse)
        {
            // Only a reply of the expected type is forwarded as is; anything else takes the error
            // path.
            RemptionCodeVallidResponse response = inResponse as RemptionCodeVallidResponse;
            if (response != null)
            {
                delegateCallback(response);
            }
            else
            {
                ErrorDataPacket ErrorResponse = inResponse as ErrorDataPacket;
                RemptionCodeVallidResponse codeReplyMissing = new RemptionCodeVallidResponse();
                codeReplyMissing.RequestResult = RedeemErrorType.Server_Timeout;
                // A reply that is not an ErrorDataPacket, or NO_CONNECTION, maps to
                // Server_Timeout, which CodeRemptionManager retries; only TIMEOUT maps to
                // Server_Timed_Out, which it reports without retrying.
                if (ErrorResponse == null || ErrorResponse.MsgHeadStacks[0] == CommsError.NO_CONNECTION) // demo server is offline
                {
                    delegateCallback(codeReplyMissing);
                }
                else if (ErrorResponse.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    codeReplyMissing.RequestResult = RedeemErrorType.Server_Timed_Out;
                    delegateCallback(codeReplyMissing);
                }
                else
                {
                    // Any other error code also ends as Server_Timeout.
                    delegateCallback(codeReplyMissing);
                }
            }
        }


    }
}
