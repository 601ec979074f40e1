namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Whether the server found the Amazon purchase valid.
    /// </summary>
    [SerializableClass]
    public class IAP_AmazonCheckResponse : BaseSerializableData
    {
        public bool S;
    }
}
