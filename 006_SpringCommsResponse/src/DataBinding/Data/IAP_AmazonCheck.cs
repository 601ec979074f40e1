namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Asks the server to validate an Amazon purchase: package, product, Amazon user and receipt.
    /// </summary>
    [SerializableClass]
    public class IAP_AmazonCheck : BaseSerializableData
    {
        public string PKG;
        public string PID;
        public string UID;
        public string RID;
    }
}
