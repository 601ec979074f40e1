namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Whether the server found the Google Play purchase valid.
    /// </summary>
    [SerializableClass]
    public class IAP_GoogleCheckResponse : BaseSerializableData
    {
        public bool SUCCED;
    }
}
