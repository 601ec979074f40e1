namespace Spring.DataBinding.Data
{
    /// <summary>
    /// The player's login data, held by the IAP response handlers.
    /// </summary>
    [SerializableClass]
    public class GetPixID : BaseSerializableData
    {
    }
}
