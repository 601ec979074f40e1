namespace Spring.DataBinding
{
    /// <summary>
    /// Base of every request and response that travels between client and server. Each class
    /// has a worker in WorkerRegistry that writes and reads it.
    /// </summary>
    public abstract class BaseSerializableData
    {
    }
}
