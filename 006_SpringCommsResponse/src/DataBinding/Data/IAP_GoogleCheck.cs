namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Asks the server to validate a Google Play purchase.
    /// </summary>
    [SerializableClass]
    public class IAP_GoogleCheck : BaseSerializableData
    {
        public string PToken;
        public string PID;
        public string PName;
        public string UID;
    }
}
