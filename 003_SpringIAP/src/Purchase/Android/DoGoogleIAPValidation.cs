/*
 * Validates one Google Play purchase with a remote check through the comm manager and reports the
 * outcome through the PurchaseFinish callback given at construction. DoRequest stores the request.
 * If the request cannot be sent, or if responses keep coming back empty until successiveRetry runs
 * out, LocalCheckInstead chooses between an unvalidated success and a failure, both flagged as no
 * internet. A real response passes its success flag straight through, with both extra flags false.
 */
using Spring;
using Spring.Comms;
using Spring.DataBinding.Data;
using System;

namespace SpringIAP.Purchase.Android
{
    class DoGoogleIAPValidation
    {
        public DoGoogleIAPValidation(PurchaseFinish inDelegateCallback, string inPackageID, string inApplicationID)
        {
            this.delegateCallback = inDelegateCallback;
            GooglePlayPackageID = inPackageID;
            GooglePlayApplicationID = inApplicationID;
        }

        /// <summary>
        /// The arguments are SKU, purchase token, receipt, then success. The two trailing flags
        /// mark that no server answer was used and that the success was granted locally without
        /// validation.
        /// </summary>
        public delegate void PurchaseFinish(string inSKU, string inPurchaseToken, string inReceipt, bool success, bool inNoInternet = false, bool unvalidatedSuccess = false);
        private PurchaseFinish delegateCallback;

        IAP_GoogleCheck requestCall;
        public string GooglePlayPackageID;
        public string GooglePlayApplicationID;

        /// <summary>
        /// Counts down on each empty response and is never reset. With the default of 2, a request
        /// gets one retry before falling back, and an instance used again falls back on its first
        /// empty response.
        /// </summary>
        public int successiveRetry = 2;

        public void DoRequest(string inPackageName, string inPurchaseToken, string inSKU, string inReceiptID)
        {
            requestCall = new IAP_GoogleCheck();
            requestCall.PToken = inPurchaseToken;
            requestCall.PID = inSKU;
            requestCall.PName = inPackageName;
            requestCall.UID = inReceiptID;

            if (!SpringCommManager.Singleton.DoGoogleIAPValidation(requestCall, CallToDelegate))
            {
                if (this.LocalCheckInstead())
                {
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, true, true, true);
                }
                else
                {

                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, false, true, false);
                }
            }
        }

        private void RetryRequest()
        {
            if (!SpringCommManager.Singleton.DoGoogleIAPValidation(requestCall, CallToDelegate))
            {
                Console.WriteLine("DoGoogleIAPValidation:: IAP Retry Failed: No connection");

                if (this.LocalCheckInstead())
                {
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, true, true, true);
                }
                else
                {

                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, false, true, false);
                }
            }
        }

        /// <summary>
        /// Makes only substring checks: the package name must contain the configured package ID,
        /// and the SKU must contain the configured application ID. If either check fails, a failure
        /// is reported.
        /// </summary>
        private bool LocalCheckInstead()
        {
            if (!requestCall.PName.Contains(this.GooglePlayPackageID))
            {
                return false;
            }

            if (!requestCall.PID.Contains(this.GooglePlayApplicationID))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A response of any other type counts as empty, just like null, because the as cast yields
        /// null for both.
        /// </summary>
        private void CallToDelegate(object inResponse)
        {
            IAP_GoogleCheckResponse response = inResponse as IAP_GoogleCheckResponse;

            if (response == null)
            {
                this.successiveRetry--;
                if (this.successiveRetry <= 0)
                {
                    if (this.LocalCheckInstead())
                    {
                        delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, true, true, true);
                    }
                    else
                    {
                        delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, false, true, false);
                    }
                }
                else
                {
                    this.RetryRequest();
                }
            }
            else
            {
                delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, response.SUCCED, false, false);
            }
        }
    }
}
