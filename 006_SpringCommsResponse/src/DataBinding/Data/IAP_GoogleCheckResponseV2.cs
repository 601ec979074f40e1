namespace Spring.DataBinding.Data
{
    /// <summary>
    /// The server's answer to a second-version Google purchase check.
    /// </summary>
    [SerializableClass]
    public class IAP_GoogleCheckResponseV2 : BaseSerializableData
    {
    }
}
