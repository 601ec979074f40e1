namespace Spring.DataBinding.Data
{
    /// <summary>
    /// The result of a promo code check, who holds the code and what it gives.
    /// </summary>
    [SerializableClass]
    public class RemptionCodeVallidResponse : BaseSerializableData
    {
        public RedeemErrorType RequestResult;
        public string ClaimPixID;
        public string PayLoad;
    }
}
