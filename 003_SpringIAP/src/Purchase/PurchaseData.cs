namespace SpringIAP.Purchase
{
    /// <summary>
    /// The values count up from -1: TimeOut is 0, AlreadyOwned is 6 and Count is 7. Count excludes
    /// None.
    /// </summary>
    public enum PurchaseState
    {
        None = -1,
        TimeOut = 0,                            // android = BILLING_RESPONSE_RESULT_DEVELOPER_ERROR
        PurchaseSuccess,
        NoServerConnection_UnvallidatedSuccess, //just storing this locally
        RejectedBySpringServer,
        PlayerCancellled,       //android = BILLING_RESPONSE_RESULT_USER_CANCELED
        Restored,               //only neccessary for iOS - android = implicit
        AlreadyOwned,           //only applies to non-consumables
        Count
    }

    /// <summary>
    /// The values are sequential from 0, so NonConsumableOneTime is 2.
    /// </summary>
    public enum PurchaseType
    {
        Consumable = 0,
        Subscription,               // we can't do this yet as we havent been asked to do this          
        NonConsumableOneTime,
    }




}
