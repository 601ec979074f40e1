/*
 * Holds one store product's details as strings, set once through the constructor and exposed
 * through read-only properties; the price stays the store's text rather than a number, so it is
 * shown as given.
 */
namespace SpringIAP.IAPData
{
    public class IAPObject
    {
        protected string sku;
        protected string price;
        protected string title;
        //only used on android
        protected string purchaseInfo;
        protected string currencyCode;

        /// <summary>
        /// The constructor never assigns purchaseInfo, so PurchaseInfo returns null unless a
        /// derived class sets that protected field.
        /// </summary>
        public IAPObject(string _sku, string _price, string _title, string _currencyCode)
        {
            sku = _sku;
            price = _price;
            title = _title;
            currencyCode = _currencyCode;
        }

        public string SKU
        {
            get
            {
                return sku;
            }
        }
        public string Title
        {
            get
            {
                return title;
            }
        }

        public string Price
        {
            get
            {
                return price;
            }
        }
        public string PurchaseInfo
        {
            get
            {
                return purchaseInfo;
            }
        }
        public string CurrencyCode
        {
            get
            {
                return currencyCode;
            }
        }
    }
}
