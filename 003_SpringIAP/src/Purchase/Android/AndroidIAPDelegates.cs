/*
 * Declares the Android callback signatures for a finished consumption, product details fetched
 * from the store, and unconsumed purchases reported together with their user.
 */
using SpringIAP.IAP_User;
using SpringIAP.IAPData;
using System.Collections.Generic;

namespace SpringIAP.Purchase.Android
{
    public static class AndroidIAPDelegates
    {
        public delegate void OnConsumableConsumed(PurchaseEntry purchaseEntry, bool complete);

        public delegate void OnRetrieveProductsFromStore(Dictionary<string, IAPObject> dict);

        public delegate void OnRetrieveUnConsumedConsumables(List<PurchaseEntry> receipts, IAPUser iapuser);
    }
}
