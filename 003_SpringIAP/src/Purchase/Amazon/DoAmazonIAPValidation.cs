/*
 * Validates an Amazon in-app purchase receipt through SpringCommManager and reports the outcome
 * through the PurchaseFinish delegate given at construction. DoRequest stores the request in
 * requestData, which DoLocalCheck, RetryRequest and CallToDelegate all read later, so DoRequest
 * must run first. A failed reply triggers one resend. When the server can't be reached, or the
 * second reply also fails, a local substring check on package and product decides the result
 * instead.
 */
using System;
using Spring;
using Spring.Comms;
using Spring.DataBinding.Data;

namespace SpringIAP.Purchase.Amazon
{
    class DoAmazonIAPValidation
    {
        public string AmazonPackageID;
        public string AmazonApplicationID;
        IAP_AmazonCheck requestData;

        PurchaseFinish delegateCallback;
        /// <summary>
        /// Counts failed replies for the life of the instance, not per request. Starting at 2, the
        /// first failed reply resends and the second falls through to the local check.
        /// </summary>
        private int successiveRetry = 2;

        public DoAmazonIAPValidation(PurchaseFinish inDelegate, string inPackageID, string inAppID)
        {
            delegateCallback = inDelegate;
            AmazonPackageID = inPackageID;
            AmazonApplicationID = inAppID;
        }


        public void DoRequest(string inPackageName, string inAmazonUserID, string inProductID, string inReceiptID)
        {
            requestData = new IAP_AmazonCheck();
            requestData.PKG = inPackageName;
            requestData.PID = inProductID;
            requestData.UID = inAmazonUserID;
            requestData.RID = inReceiptID;

            // A true return means the request was handed off and the answer arrives later in
            // CallToDelegate. False means it was not sent, so the result is decided here at once.
            if (SpringCommManager.Singleton.DoAmazonIAPValidation(requestData, CallToDelegate))
            {
                System.Console.WriteLine("DoAmazonIAPValidation:: Do request");
            }
            else
            {
                System.Console.WriteLine("DoAmazonIAPValidation:: IAP Failed: No connection");

                if (DoLocalCheck())
                {
                    System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation success");

                    // Local success reports a built response with S set to true and NoInternet
                    // false, so the receiver handles it like a server approval.
                    delegateCallback(new IAP_AmazonCheckResponse { S = true }, requestData.UID, requestData.PID, requestData.RID, false);
                }
                else
                {
                    System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation failed");
                    System.Console.WriteLine("Pkg: " + requestData.PKG + " Pid: " + requestData.PID);
                    // A null response with NoInternet true tells the receiver that neither the
                    // server nor the local check approved the purchase.
                    delegateCallback(null, requestData.UID, requestData.PID, requestData.RID, true);
                }
            }
        }

        /// <summary>
        /// Passes only when the package name contains AmazonPackageID and the product ID contains
        /// AmazonApplicationID. Both are substring tests, so a package name of "com.x.game.full"
        /// passes against a package ID of "com.x.game".
        /// </summary>
        bool DoLocalCheck()
        {
            if (!requestData.PKG.Contains(AmazonPackageID))
            {
                return false;
            }
            if (!requestData.PID.Contains(AmazonApplicationID))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resends the same stored requestData and is reached only from CallToDelegate after a
        /// failed reply. If the request can't be sent, it decides locally just as DoRequest does.
        /// </summary>
        void RetryRequest()
        {
            if(SpringCommManager.Singleton.DoAmazonIAPValidation(requestData, CallToDelegate))
            {
                System.Console.WriteLine("DoAmazonIAPValidation:: Do request");
            }
            else
            {
                System.Console.WriteLine("DoAmazonIAPValidation:: IAP Failed: No connection");

                if (DoLocalCheck())
                {
                    System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation success");

                    delegateCallback(new IAP_AmazonCheckResponse { S = true }, requestData.UID, requestData.PID, requestData.RID, false);
                }
                else
                {
                    System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation failed");
                    System.Console.WriteLine("Pkg: " + requestData.PKG + " Pid: " + requestData.PID);
                    delegateCallback(null, requestData.UID, requestData.PID, requestData.RID, true);
                }
            }
        }

        void CallToDelegate(object inResponse)
        {
            // Any reply that is null or of another type counts as a failure.
            IAP_AmazonCheckResponse resp = inResponse as IAP_AmazonCheckResponse;

            if (resp != null)
            {
                System.Console.WriteLine("DoAmazonIAPValidation:: IAP validation success");
                delegateCallback(resp, requestData.UID, requestData.PID, requestData.RID, false);
            }
            else
            {
                // Traced from the initial 2: the first failure gives 1 and calls RetryRequest; if
                // that reply also fails, 0 reaches the local check, so one instance asks the
                // server at most twice.
                successiveRetry--;
                if (successiveRetry <= 0)
                {
                    if (DoLocalCheck())
                    {
                        System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation success");

                        delegateCallback(new IAP_AmazonCheckResponse { S = true }, requestData.UID, requestData.PID, requestData.RID, false);
                    }
                    else
                    {
                        System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation failed");
                        System.Console.WriteLine("Pkg: " + requestData.PKG + " Pid: " + requestData.PID);
                        delegateCallback(null, requestData.UID, requestData.PID, requestData.RID, true);
                    }
                }
                else
                {
                    RetryRequest();
                }
            }
        }

        #region Delegates

        public delegate void PurchaseFinish(IAP_AmazonCheckResponse resp, string inAmazonUID, string inProductID, string inReceiptID, bool NoInternet = false);

        #endregion
    }
}
