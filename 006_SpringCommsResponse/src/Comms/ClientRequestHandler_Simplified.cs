using Spring.DataBinding;

namespace Spring.Comms
{
    /// <summary>
    /// A handler that sends its own request: DoRequest sends it and the answer comes back to this
    /// handler's HandleResponse or HandleFailedResponse during a later PumpAndDump.
    /// </summary>
    public abstract class ClientRequestHandler_Simplified<TResponse, TRequest> : ClientResponseHandler<TResponse>
        where TResponse : BaseSerializableData
        where TRequest : BaseSerializableData
    {
        /// <summary>
        /// False when there is no connection; HandleFailedResponse then gets NO_CONNECTION.
        /// </summary>
        public bool DoRequest(TRequest inRequest)
        {
            return SpringCommManager.Singleton.DoRequest<TResponse, TRequest>(inRequest, this);
        }
    }
}
