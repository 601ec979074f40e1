namespace SpringIAP.Purchase.Android
{
    /// <summary>
    /// The values match the Android billing response codes one for one, so a raw code casts
    /// straight to this enum. Do not renumber them.
    /// </summary>
    public enum AndroidPurchaseResponseCode
    {
        OK = 0,            // android = RESULT_OK (0)  success           
        USER_CANCELED = 1,  // android = RESULT_USER_CANCELLED (1) // Transaction was cancelled by the user.
        SERVICE_UNAVAILABLE = 2, // android = RESULT_SERVICE_UNAVAILABLE(2) the IAP service is unavailable
        BILLING_UNAVAILABLE = 3, // android = RESULT_BILLING_UNAVAILABLE (3) in-app billing is not available
        ITEM_UNAVAILABLE = 4,    // android = RESULT_ITEM_UNAVAILABLE (4) item is not available
        DEVELOPER_ERROR = 5,     // android =  RESULT_DEVELOPER_ERROR (5) invalid response from you/internal error
        ERROR = 6,                // android = RESULT_ERROR (6) purchase failed for another reason
        ITEM_ALREADY_OWNED = 7,   // android = RESULT_ITEM_ALREADY_OWNED (7) Failure to purchase since item is already owned

        ITEM_NOT_OWNED = 8,        // android = RESULT_ITEM_NOT_OWNED (8) Failure to consume since item is not owned

    }
}
