namespace Spring.DataBinding.Data
{
    /// <summary>
    /// The server's answer to a HeartbeatRequest; it carries nothing.
    /// </summary>
    [SerializableClass]
    public class HeartbeatResponse : BaseSerializableData
    {
    }
}
