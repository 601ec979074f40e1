using Spring.DataBinding;
using Spring.Data.Core.Workers;

namespace Spring.Data.Core
{
    /// <summary>
    /// Start-up of the core comms data: registers the workers for errors, heartbeats and purchase
    /// checks.
    /// </summary>
    public static class Entry
    {
        public static void InitializeDataAndWorkers()
        {
            WorkerRegistry.Register(new ErrorDataPacket_SerializerWork());
            WorkerRegistry.Register(new HeartbeatRequest_SerializerWork());
            WorkerRegistry.Register(new HeartbeatResponse_SerializerWork());
            WorkerRegistry.Register(new IAP_GoogleCheck_SerializerWork());
            WorkerRegistry.Register(new IAP_GoogleCheckResponse_SerializerWork());
            WorkerRegistry.Register(new IAP_AmazonCheck_SerializerWork());
            WorkerRegistry.Register(new IAP_AmazonCheckResponse_SerializerWork());
        }
    }
}
