namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Sent now and then to keep the session alive; it carries nothing.
    /// </summary>
    [SerializableClass]
    public class HeartbeatRequest : BaseSerializableData
    {
    }
}
