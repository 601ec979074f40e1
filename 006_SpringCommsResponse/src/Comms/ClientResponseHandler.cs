using Spring.Comms.Errors;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.Comms
{
    /// <summary>
    /// What the comms manager calls, on the game thread, when the answer to a request arrives.
    /// </summary>
    internal interface IResponseReceiver
    {
        void ReceiveResponse(object inResponse);
        void ReceiveFailure(ErrorDataPacket inFailedResponse);
    }

    /// <summary>
    /// Receives the answer to one request: HandleResponse with the response of type T, or
    /// HandleFailedResponse when the server sent an error, the connection was lost or the request
    /// timed out.
    /// </summary>
    public abstract class ClientResponseHandler<T> : IResponseReceiver where T : BaseSerializableData
    {
        public virtual void HandleResponse(T inResponse)
        {
        }

        public virtual void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            CommsLogger.Instance.AddLog(GetType().Name + " failed: " + (inFailedResponse == null ? "no error packet" : string.Join(", ", inFailedResponse.MsgHeadStacks)));
        }

        void IResponseReceiver.ReceiveResponse(object inResponse)
        {
            T response = inResponse as T;
            if (response != null)
            {
                HandleResponse(response);
            }
            else
            {
                HandleFailedResponse(new ErrorDataPacket(CommsError.SERVER_ERROR));
            }
        }

        void IResponseReceiver.ReceiveFailure(ErrorDataPacket inFailedResponse)
        {
            HandleFailedResponse(inFailedResponse);
        }
    }
}
