/*
 * Sends one promo-code upload request through SpringCommManager and passes the reply to the
 * caller's callback. When a reply is not an UploadPromoCodeResponse, a new response marked FAILED
 * or Server_Timed_Out is passed instead. Unlike the redeem request, a send that SpringCommManager
 * refuses throws from the constructor rather than calling back.
 */
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinder;
using Spring.DataBinding.Data;
using System;

namespace BrasaVel.ServerQuery.Requests.PromoCode
{
    class DoUploadPromoCode
    {
        Del_UploadedPromoCodesToServer delegateCallback;

        public DoUploadPromoCode(Del_UploadedPromoCodesToServer inCallback, UploadPromoCodeRequest inRequest)
        {
            delegateCallback = inCallback;
            DoRequest(inRequest);
        }
        void DoRequest(UploadPromoCodeRequest inRequest)
        {
            bool result = SpringCommManager.Singleton.DoRequest<UploadPromoCodeResponse, UploadPromoCodeRequest>(inRequest, new RequestProcessed(CallToDelegate), true);

            if (result == false)
            {
                // This escapes the constructor to the caller of
                // UploadPromoCodeManager.StartUploadeCodeAction, and no response is stored.
                throw (new Exception("YOu arent connected to the internet - apparently. or the server is down, or you arent connected to the server - try again!"));
            }
        }

        //------------------------------------------------------------------------
        // CallToDelegate
        //------------------------------------------------------------------------
        void CallToDelegate(System.Object inResponse)
        {
            UploadPromoCodeResponse response = inResponse as UploadPromoCodeResponse;
            if (response != null)
            {
                delegateCallback(response);
            }
            else
            {
                ErrorDataPacket ErrorResponse = inResponse as ErrorDataPacket;
                UploadPromoCodeResponse emptyresponse = new UploadPromoCodeResponse();
                // FAILED is the default for error replies; only TIMEOUT changes it, and
                // UploadPromoCodeManager turns each value into a different exception.
                emptyresponse.UploadCodeResultresult = UploadCodeResult.FAILED;
                if (ErrorResponse == null || ErrorResponse.MsgHeadStacks[0] == CommsError.NO_CONNECTION) // demo server is offline
                {
                    delegateCallback(emptyresponse);
                }
                else if (ErrorResponse.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    emptyresponse.UploadCodeResultresult = UploadCodeResult.Server_Timed_Out;
                    delegateCallback(emptyresponse);
                }
                else
                {
                    delegateCallback(emptyresponse);
                }
            }
        }


    }
}
