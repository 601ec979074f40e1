/*
 * Wraps the static InAppBillingService around one stored Activity: Connect and Disconnect set or
 * clear it, and IsConnected is just whether it is set. Each query passes API version 3, the app's
 * package name and the item type from GetItemType. Store answers are JSON strings. Product details
 * become IAPObjects keyed by product id, and purchases become three-element string arrays through
 * ReadPurchaseData. Callbacks run synchronously, before the method returns.
 */
using System.Collections.Generic;
using System.Text.Json;
using Android.App;
using Com.Android.Vending.Billing;
using SpringIAP.IAP_User;
using SpringIAP.IAPData;

namespace SpringIAP.Purchase.Android
{
    /// <summary>
    /// Google Play's billing service as bound to the game's activity. Purchases are handed on as
    /// PurchaseEntry data: [product id, order id (receipt), purchase token].
    /// </summary>
    internal static class AndroidIAPBillingService
    {
        // request code of the store's buy screen; its answer comes back through OnActivityResult
        public const int GoogleBillingIntentReturnCode = 1001;

        private const int ApiVersion = 3;

        /// <summary>
        /// The activity every call shares; null means disconnected. GetProducts and Buy do not
        /// check it themselves, and AndroidPurchaser checks IsConnected before calling them.
        /// </summary>
        private static Activity activity;

        internal static bool IsConnected
        {
            get { return activity != null; }
        }

        internal static string PackageName
        {
            get { return Application.Context.PackageName; }
        }

        internal static void Connect(Activity mainActivity)
        {
            activity = mainActivity;
        }

        internal static void Disconnect()
        {
            activity = null;
        }

        /// <summary>
        /// Any value other than Subscription, Consumable included, maps to "inapp".
        /// </summary>
        internal static string GetItemType(PurchaseType type)
        {
            return type == PurchaseType.Subscription ? "subs" : "inapp";
        }

        internal static bool IsBillingSupported(PurchaseType type)
        {
            // While disconnected this gives false without asking the store; otherwise only an OK
            // response counts as supported.
            return IsConnected && InAppBillingService.IsBillingSupported(ApiVersion, PackageName, GetItemType(type)) == (int)AndroidPurchaseResponseCode.OK;
        }

        internal static void GetProducts(List<string> identifiers, PurchaseType type, AndroidIAPDelegates.OnRetrieveProductsFromStore callback)
        {
            // Keyed by productId, so a product listed twice keeps the details read last.
            Dictionary<string, IAPObject> products = new Dictionary<string, IAPObject>();
            foreach (string details in InAppBillingService.GetSkuDetails(ApiVersion, PackageName, GetItemType(type), identifiers))
            {
                JsonElement product = JsonDocument.Parse(details).RootElement;
                string sku = product.GetProperty("productId").GetString();
                // GetProperty throws KeyNotFoundException for a missing field, which leaves this
                // method before callback runs.
                products[sku] = new IAPObject(sku, product.GetProperty("price").GetString(), product.GetProperty("title").GetString(), product.GetProperty("price_currency_code").GetString());
            }
            callback(products);
        }

        internal static void Buy(string identifier, PurchaseType type)
        {
            // Only opens the store's screen; the outcome arrives later as the activity's result
            // under request code 1001.
            InAppBillingService.StartBuy(activity, GoogleBillingIntentReturnCode, ApiVersion, PackageName, identifier, GetItemType(type));
        }

        internal static void GetUnconsumedPurchases(IAPUser iapuser, AndroidIAPDelegates.OnRetrieveUnConsumedConsumables callback)
        {
            List<PurchaseEntry> receipts = new List<PurchaseEntry>();
            // While disconnected the store is skipped, and callback still runs with an empty list.
            if (IsConnected)
            {
                // Only the "inapp" type is queried, so one-time and consumable purchases come back
                // together and the caller tells them apart.
                foreach (string purchaseData in InAppBillingService.GetPurchases(ApiVersion, PackageName, GetItemType(PurchaseType.Consumable)))
                {
                    string[] data = ReadPurchaseData(purchaseData);
                    // Empty or unreadable entries are dropped rather than failing the whole list.
                    if (data != null)
                    {
                        receipts.Add(new PurchaseEntry(data));
                    }
                }
            }
            callback(receipts, iapuser);
        }

        internal static void ConsumePurchase(PurchaseEntry entry, AndroidIAPDelegates.OnConsumableConsumed callback)
        {
            // The token is read from the PurchaseToken index of the [id, order, token] array;
            // complete is false when disconnected or on any answer but OK.
            bool complete = IsConnected && InAppBillingService.ConsumePurchase(ApiVersion, PackageName, entry.PurchaseData[(int)PurchaseDataType.PurchaseToken]) == (int)AndroidPurchaseResponseCode.OK;
            callback(entry, complete);
        }

        /// <summary>
        /// The store's purchase data (JSON) as PurchaseEntry data; null when there is none or it cannot be read.
        /// </summary>
        internal static string[] ReadPurchaseData(string purchaseData)
        {
            // Null and empty input give null without parsing.
            if (string.IsNullOrEmpty(purchaseData))
            {
                return null;
            }
            try
            {
                JsonElement purchase = JsonDocument.Parse(purchaseData).RootElement;
                // Index 0 is the product id, 1 the order id, 2 the purchase token.
                return new string[] { purchase.GetProperty("productId").GetString(), purchase.GetProperty("orderId").GetString(), purchase.GetProperty("purchaseToken").GetString() };
            }
            catch (JsonException)
            {
                // Malformed JSON gives null.
                return null;
            }
            catch (KeyNotFoundException)
            {
                // A missing productId, orderId or purchaseToken field gives null.
                return null;
            }
        }
    }
}
