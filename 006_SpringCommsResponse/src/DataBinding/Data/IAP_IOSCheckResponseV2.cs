namespace Spring.DataBinding.Data
{
    /// <summary>
    /// The server's answer to a second-version iOS purchase check.
    /// </summary>
    [SerializableClass]
    public class IAP_IOSCheckResponseV2 : BaseSerializableData
    {
    }
}
