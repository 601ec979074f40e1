using System.Collections.Generic;
using SpringIAP.Purchase;


namespace SpringIAP.IAPData
{

    /// <summary>
    /// Pairs a store product identifier with the PurchaseType it is sold as.
    /// </summary>
    public class IAPIndentifier
    {
        /// <summary>
        /// Identifier is unqiue for apple
        /// </summary>
        public string Identifier;
        public PurchaseType ptype;

        /// <summary>
        /// Constructor for Identifier
        /// Takes in the bundleID + CreditPack Id (IAPPurchaseIdentifier enum)
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="purchasetype"></param>
        /// 
        public IAPIndentifier(string ID, PurchaseType purchasetype)
        {
            Identifier = ID;
            ptype = purchasetype;
        }
    }

    /// <summary>
    /// Static holder for the identifier list and the product details from the store. Both stay null
    /// until Initialize and OnReceiveIAPDetailsFromStore have run.
    /// </summary>
    class AvailableIAPData
    {
        internal static List<string> IAPIdentifiers;
        internal static Dictionary<string, IAPObject> IAPProducts;
        public static void Initialize(List<string> _IAPIdentifiers)
        {
            IAPIdentifiers = _IAPIdentifiers;
        }

        /// <summary>
        /// Returns "..." while details have not arrived or the id is unknown, so a caller can show
        /// a placeholder instead of failing.
        /// </summary>
        public static string GetPrice(string id)
        {
            if(IAPProducts != null && IAPProducts.ContainsKey(id))
            {
                return IAPProducts[id].Price;
            }
            return "...";
        }

        //for Android
        /// <summary>
        /// called when we have pulled from the store the detials for each product
        /// 
        /// String = product ID - iaphaving pack enum (combined this is the same as the SKU)
        /// </summary>
        public static void OnReceiveIAPDetailsFromStore(Dictionary<string, IAPObject> products)
        {
            IAPProducts = new Dictionary<string, IAPObject>();

            //store the information from the store, in case we need 
            //to print it out in the app
            IAPProducts = products;
        }
    }
}
