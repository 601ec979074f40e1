/*
 * Runs one Google Play purchase at a time: StartPurchase keeps the caller's callback and user, and
 * OnPurchaseSuccess hands them the store's answer once, then clears the callback. Purchase data is
 * checked by a DoGoogleIAPValidation request, whose outcome is mapped to a PurchaseState. Restores
 * take two steps: GetUnconsumedOneTimePurchases fills a queue, and TryRestoreNextPurchase drains
 * it one entry per call. Product details are fetched once and asked for again on OnResume with the
 * last identifiers.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using SpringIAP.IAP_User;
using SpringIAP.IAPData;
using SpringIAP.Logger;

namespace SpringIAP.Purchase.Android
{
    /// <summary>
    /// Google Play side of SpringPurchaseManager: buys, restores and consumes through the billing service,
    /// and has each purchase the store hands back validated by the Spring server (DoGoogleIAPValidation).
    /// </summary>
    class AndroidPurchaser
    {
        /// <summary>
        /// Set by StartPurchase and cleared when the store answers; null means no buy screen is
        /// waiting, so a second answer is ignored.
        /// </summary>
        private SpringPurchaseManager.Del_PurchaseResultFromPlatformHolderCallBack purchaseCallback;
        /// <summary>
        /// The user from the latest StartPurchase; it is not cleared, so the next answer uses
        /// whichever user was set last.
        /// </summary>
        private IAPUser purchaseUser;

        /// <summary>
        /// The last list asked for, kept so OnResume can ask again; null until
        /// GetAllProductsFromStore first runs.
        /// </summary>
        private List<string> productIdentifiers;
        private PurchaseType productType;
        /// <summary>
        /// Set once a request is made, not when details arrive; it blocks repeat requests unless
        /// refresh is passed.
        /// </summary>
        private bool hasProducts;

        /// <summary>
        /// Filled by GetUnconsumedOneTimePurchases and drained by TryRestoreNextPurchase.
        /// </summary>
        private Queue<PurchaseEntry> purchasesToRestore = new Queue<PurchaseEntry>();

        public void Init(Activity mainActivity)
        {
            // Init works the same as a resume: it connects the activity and, only if products were
            // asked for before, requests them again.
            OnResume(mainActivity);
        }

        public void OnResume(Activity mainActivity)
        {
            AndroidIAPBillingService.Connect(mainActivity);
            if (productIdentifiers != null)
            {
                // With refresh false this only fetches when the earlier request found the service
                // disconnected, so hasProducts stayed false.
                GetAllProductsFromStore(productIdentifiers, productType, false);
            }
        }

        public void OnTrimMemory(TrimMemory level)
        {
            IAPLogger.Instance.AddLog("OnTrimMemory " + level);
        }

        public bool IAPCanBuy(PurchaseType type)
        {
            return AndroidIAPBillingService.IsBillingSupported(type);
        }

        /// <summary>
        /// Store details (price, currency) of the products; asked again only with refresh or when none came yet.
        /// </summary>
        public void GetAllProductsFromStore(List<string> identifiers, PurchaseType type, bool refresh)
        {
            // Stored even when no request is made, so a later OnResume uses the newest list.
            productIdentifiers = identifiers;
            productType = type;
            if (AndroidIAPBillingService.IsConnected && (refresh || !hasProducts))
            {
                // Results go to AvailableIAPData, where GetCost and GetCurrencyCode read them.
                AndroidIAPBillingService.GetProducts(identifiers, type, AvailableIAPData.OnReceiveIAPDetailsFromStore);
                hasProducts = true;
            }
        }

        public string GetCost(string Identifier)
        {
            return AvailableIAPData.GetPrice(Identifier);
        }

        public string GetCurrencyCode(string Identifier)
        {
            // An unknown identifier, or no details yet, gives an empty string instead of throwing.
            if (AvailableIAPData.IAPProducts != null && AvailableIAPData.IAPProducts.ContainsKey(Identifier))
            {
                return AvailableIAPData.IAPProducts[Identifier].CurrencyCode;
            }
            return "";
        }

        /// <summary>
        /// Opens the store's buy screen; false when the billing service is not connected. The store's
        /// answer comes back through OnPurchaseSuccess.
        /// </summary>
        public bool StartPurchase(string Identifier, PurchaseType type, SpringPurchaseManager.Del_PurchaseResultFromPlatformHolderCallBack callback, IAPUser iapuser)
        {
            if (!AndroidIAPBillingService.IsConnected)
            {
                return false;
            }
            // A new start replaces any callback still waiting, so only the latest purchase gets an
            // answer.
            purchaseCallback = callback;
            purchaseUser = iapuser;
            IAPLogger.Instance.AddLog("StartPurchase " + Identifier);
            AndroidIAPBillingService.Buy(Identifier, type);
            return true;
        }

        /// <summary>
        /// The store's answer to the buy screen (from OnActivityResult): bought only with OK and purchase data.
        /// </summary>
        public void OnPurchaseSuccess(string purchaseData, AndroidPurchaseResponseCode responseCode)
        {
            // With no purchase waiting, for example after an answer was already handled, the
            // result is ignored.
            if (purchaseCallback == null)
            {
                return;
            }
            SpringPurchaseManager.Del_PurchaseResultFromPlatformHolderCallBack callback = purchaseCallback;
            // Cleared before the callback runs, so each StartPurchase gets at most one answer even
            // if the callback starts another purchase.
            purchaseCallback = null;

            string[] data = AndroidIAPBillingService.ReadPurchaseData(purchaseData);
            IAPLogger.Instance.AddLog("Purchase response " + responseCode);
            // OK with unreadable data falls to the last branch, as does every code other than OK
            // and ITEM_ALREADY_OWNED; all of these report PlayerCancellled.
            if (responseCode == AndroidPurchaseResponseCode.OK && data != null)
            {
                callback(PurchaseState.PurchaseSuccess, purchaseUser, data);
            }
            else if (responseCode == AndroidPurchaseResponseCode.ITEM_ALREADY_OWNED)
            {
                callback(PurchaseState.AlreadyOwned, purchaseUser, null);
            }
            else
            {
                callback(PurchaseState.PlayerCancellled, purchaseUser, null);
            }
        }

        public void ValidatePurchaseFromSpringServer(PurchaseEntry entry, SpringPurchaseManager.Del_PurchaseResultCallBack callback, IAPUser iapuser)
        {
            // Both validators share ValidateOnSpringServer and differ only in the argument order
            // of their callback.
            ValidateOnSpringServer(entry, delegate (PurchaseState result) { callback(entry, result, iapuser); });
        }

        public void RetryPurchase(PurchaseEntry entry, SpringPurchaseManager.Del_RetryPurchaseResultCallBack callback, IAPUser iapuser)
        {
            ValidateOnSpringServer(entry, delegate (PurchaseState result) { callback(result, iapuser, entry); });
        }

        private void ValidateOnSpringServer(PurchaseEntry entry, System.Action<PurchaseState> onResult)
        {
            DoGoogleIAPValidation validation = new DoGoogleIAPValidation(
                delegate (string inSKU, string inPurchaseToken, string inReceipt, bool success, bool inNoInternet, bool unvalidatedSuccess)
                {
                    PurchaseState result;
                    // When the server answered, its success flag alone decides between
                    // PurchaseSuccess and RejectedBySpringServer.
                    if (!inNoInternet)
                    {
                        result = success ? PurchaseState.PurchaseSuccess : PurchaseState.RejectedBySpringServer;
                    }
                    else
                    {
                        // no answer from the server: kept for a later retry unless the local check passed
                        result = unvalidatedSuccess ? PurchaseState.NoServerConnection_UnvallidatedSuccess : PurchaseState.TimeOut;
                    }
                    IAPLogger.Instance.AddLog("Validation " + inSKU + " " + result);
                    onResult(result);
                }, SpringPurchaseManager.packageID, SpringPurchaseManager.applicationID);

            // Sends the package name, the token at the PurchaseToken index, the product id and the
            // receipt; the result comes back through the delegate above.
            validation.DoRequest(AndroidIAPBillingService.PackageName, entry.PurchaseData[(int)PurchaseDataType.PurchaseToken], entry.GetIdentifier(), entry.GetReceipt());
        }

        public void ConsumePurchase(PurchaseEntry entry, IAPUser iapuser)
        {
            AndroidIAPBillingService.ConsumePurchase(entry, delegate (PurchaseEntry purchaseEntry, bool complete)
            {
                // Only a consume the store confirms with OK reaches the user; on failure the user
                // is left unchanged.
                if (complete)
                {
                    iapuser.ConsumePurchaseOnPlatfromHolderResponse(purchaseEntry);
                }
            });
        }

        /// <summary>
        /// Consumables the store says are bought but not consumed go to IAPUser.TransientUnconsumedPurchases.
        /// </summary>
        public void GetAllPurchasedConsumables(IAPUser iapuser)
        {
            AndroidIAPBillingService.GetUnconsumedPurchases(iapuser, delegate (List<PurchaseEntry> receipts, IAPUser user)
            {
                foreach (PurchaseEntry entry in receipts)
                {
                    // One-time purchases are skipped here and taken by
                    // GetUnconsumedOneTimePurchases, so the two methods split the store's list
                    // between them.
                    if (!SpringIAPManager.Instance.IsOneTimePurchase(entry))
                    {
                        IAPUser.TransientUnconsumedPurchases.AddNewEntry(entry);
                    }
                }
            });
        }

        /// <summary>
        /// One-time purchases the store says are owned are queued for TryRestoreNextPurchase.
        /// </summary>
        public void GetUnconsumedOneTimePurchases(IAPUser iapuser)
        {
            // Cleared first, so a second restore does not repeat entries left from the last one.
            purchasesToRestore.Clear();
            AndroidIAPBillingService.GetUnconsumedPurchases(iapuser, delegate (List<PurchaseEntry> receipts, IAPUser user)
            {
                foreach (PurchaseEntry entry in receipts)
                {
                    if (SpringIAPManager.Instance.IsOneTimePurchase(entry))
                    {
                        purchasesToRestore.Enqueue(entry);
                    }
                }
            });
        }

        /// <summary>
        /// Hands the next queued one-time purchase to callback as bought; true when none is left (restore done).
        /// </summary>
        public bool TryRestoreNextPurchase(IAPUser iapuser, SpringPurchaseManager.Del_PurchaseResultFromPlatformHolderCallBack callback)
        {
            if (purchasesToRestore.Count == 0)
            {
                return true;
            }
            // Each call hands on one entry: two queued purchases give two false returns, then
            // true.
            callback(PurchaseState.PurchaseSuccess, iapuser, purchasesToRestore.Dequeue().PurchaseData);
            return false;
        }
    }
}
