// Stands in for Google Play's in-app billing service (billing API v3, the store's service an Android app
// binds to) on this machine, where there is no store. It always answers unpaid: the buy screen closes
// with no purchase made, and the account owns nothing to restore or consume. Only a test's own call
// (SetPurchaseForTest) can have a product bought.
using System.Collections.Generic;
using System.Text.Json;
using Android.App;
using Android.Content;

namespace Com.Android.Vending.Billing
{
    public static class InAppBillingService
    {
        public const int BILLING_RESPONSE_RESULT_OK = 0;
        public const int BILLING_RESPONSE_RESULT_USER_CANCELED = 1;
        public const int BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED = 8;

        // Product id -> purchase data the next buy of it completes with; only SetPurchaseForTest adds here.
        private static readonly Dictionary<string, string> testPurchases = new Dictionary<string, string>();
        // Purchase token -> purchase data of what the account owns and has not consumed.
        private static readonly Dictionary<string, string> owned = new Dictionary<string, string>();

        public static int IsBillingSupported(int apiVersion, string packageName, string type)
        {
            return BILLING_RESPONSE_RESULT_OK;
        }

        /// <summary>The store's listing (JSON) of each product asked for. The stand-in lists none.</summary>
        public static List<string> GetSkuDetails(int apiVersion, string packageName, string type, List<string> productIds)
        {
            return new List<string>();
        }

        /// <summary>
        /// Opens the store's buy screen. As on Android, its answer comes to the activity's OnActivityResult
        /// with requestCode: here at once, user cancelled, unless a test's own call set a purchase for it.
        /// </summary>
        public static void StartBuy(Activity activity, int requestCode, int apiVersion, string packageName, string productId, string type)
        {
            Intent data = new Intent();
            string purchaseData;
            if (testPurchases.TryGetValue(productId, out purchaseData))
            {
                testPurchases.Remove(productId);
                owned[JsonDocument.Parse(purchaseData).RootElement.GetProperty("purchaseToken").GetString()] = purchaseData;
                data.PutExtra("RESPONSE_CODE", BILLING_RESPONSE_RESULT_OK);
                data.PutExtra("INAPP_PURCHASE_DATA", purchaseData);
                data.PutExtra("INAPP_DATA_SIGNATURE", "");
                activity.OnActivityResult(requestCode, Result.Ok, data);
            }
            else
            {
                data.PutExtra("RESPONSE_CODE", BILLING_RESPONSE_RESULT_USER_CANCELED);
                activity.OnActivityResult(requestCode, Result.Canceled, data);
            }
        }

        /// <summary>Purchase data (JSON) of each product the account owns and has not consumed.</summary>
        public static List<string> GetPurchases(int apiVersion, string packageName, string type)
        {
            return new List<string>(owned.Values);
        }

        public static int ConsumePurchase(int apiVersion, string packageName, string purchaseToken)
        {
            return purchaseToken != null && owned.Remove(purchaseToken) ? BILLING_RESPONSE_RESULT_OK : BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED;
        }

        /// <summary>Test-only: the next buy of productId completes, as if the player had paid.</summary>
        public static void SetPurchaseForTest(string packageName, string productId, string orderId, string purchaseToken)
        {
            testPurchases[productId] = JsonSerializer.Serialize(new Dictionary<string, object>
            {
                { "orderId", orderId }, { "packageName", packageName }, { "productId", productId },
                { "purchaseState", 0 }, { "purchaseToken", purchaseToken },
            });
        }
    }
}
