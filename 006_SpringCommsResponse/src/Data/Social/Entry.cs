using Spring.DataBinding;
using Spring.Data.Social.Workers;

namespace Spring.Data.Social
{
    /// <summary>
    /// Start-up of the player-facing comms data: registers the workers for promo code requests and
    /// party queries.
    /// </summary>
    public static class Entry
    {
        public static void InitializeDataAndWorkers()
        {
            WorkerRegistry.Register(new RemptionCodeVallidRequest_SerializerWork());
            WorkerRegistry.Register(new RemptionCodeVallidResponse_SerializerWork());
            WorkerRegistry.Register(new UploadPromoCodeRequest_SerializerWork());
            WorkerRegistry.Register(new UploadPromoCodeResponse_SerializerWork());
            WorkerRegistry.Register(new PartyQueryRequest_SerializerWork());
            WorkerRegistry.Register(new PartyQueryResponse_SerializerWork());
        }
    }
}
