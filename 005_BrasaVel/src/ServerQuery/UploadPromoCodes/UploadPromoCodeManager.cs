/*
 * Uploads a batch of promo codes and reports the outcome on a later poll. StartUploadeCodeAction
 * fills the request's Codes and Payloads lists side by side and starts DoUploadPromoCode. The
 * callback then stores the reply in a static field. UpdatePromoCode returns false until a reply is
 * there. It then throws for FAILED, Server_Timed_Out or Server_Duplicate, and posts a notification
 * on SUCCESS.
 */
using Spring.DataBinding.Data;
using BrasaVel.ServerQuery.Requests.PromoCode;
using System;
using System.Collections.Generic;
using System.Linq;
using TRC_Helper;
using TRC_Helper.Notifications;

namespace BrasaVel.ServerQuery.UploadPromoCodes
{
    class UploadPromoCodeManager
    {
        static UploadPromoCodeResponse response; // if this is not null - we got a response back from server

        public static void StartUploadeCodeAction(List<UploadPromoCodeContainer> codes, Spring.Comms.SocialType ThisGame)
        {
            UploadPromoCodeRequest request = new UploadPromoCodeRequest();

            // Index i in Codes and Payloads always comes from the same container; an empty list
            // still sends a request with both lists empty.
            for (int i = 0; i < codes.Count; i++)
            {
                request.Codes.Add(codes[i].Code);
                request.Payloads.Add(codes[i].Payload);
            }
            request.SocialType = (int)ThisGame;
            DoUploadPromoCode dorequest = new DoUploadPromoCode(ServerResponded, request);
        }

        private static void ServerResponded(UploadPromoCodeResponse _response)
        {
            response = _response;
        }

        public static bool UpdatePromoCode()
        {
            if (response != null)
            {
                Console.WriteLine("CODE UPLOAD COMPLETE");
                UploadPromoCodeResponse current = response;
                response = null;
                // Failure results throw instead of returning, so the caller has to catch them;
                // response is cleared first, so the next poll does not repeat the exception.
                if (current.UploadCodeResultresult == UploadCodeResult.FAILED)
                   throw (new Exception("DID NOT WORK!"));
                if (current.UploadCodeResultresult == UploadCodeResult.Server_Timed_Out)
                    throw (new Exception("Server timed out"));
                if(current.UploadCodeResultresult == UploadCodeResult.Server_Duplicate)
                    throw (new Exception("You tried to upload duplicate codes"));
                // A result value not tested here returns true with neither an exception nor a
                // notification.
                if (current.UploadCodeResultresult == UploadCodeResult.SUCCESS)
                    TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo("CODES UPLOADED SUCCESSFULLY", NotificationType.Generic));

              
                return true;
            }

            return false;
        }

    }
}
