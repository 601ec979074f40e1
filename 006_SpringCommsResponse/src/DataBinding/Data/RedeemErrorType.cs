namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Outcome of redeeming a promo code. Server_Timeout is a failure worth retrying;
    /// Server_Timed_Out is a real timeout.
    /// </summary>
    public enum RedeemErrorType
    {
        Server_Timeout,
        Server_Timed_Out,
        SUCCESS,
        TAKEN
    }
}
