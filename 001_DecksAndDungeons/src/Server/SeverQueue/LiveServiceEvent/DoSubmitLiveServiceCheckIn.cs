using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.LiveServiceEvent
{
    /// <summary>
    /// Signature of the callback that receives the check-in response on success or failure.
    /// </summary>
    /// <summary>
    /// Sends a live service check-in request when constructed and passes the result to the
    /// callback.
    /// </summary>
    internal class DoSubmitLiveServiceCheckIn : ClientRequestHandler_Simplified<SubmitLiveServiceCheckInResponse, SubmitLiveServiceCheckInRequest>
    {


        private DEL_SubmitCheckInResponse callback;

      
        //Boilerplate for all queue items to define the constructor used to make the request
        public DoSubmitLiveServiceCheckIn(SubmitLiveServiceCheckInRequest request, DEL_SubmitCheckInResponse _callback)
        {
            
            callback = _callback;
            // The callback must be assigned before this call, because the handlers use it.
            DoRequest(request);
        }

        //Boilerplate for a successful response to the request
        public override void HandleResponse(SubmitLiveServiceCheckInResponse inreturn)
        {
             callback(inreturn);
             base.HandleResponse(inreturn);
        }

        //Boilerplate for the case the request results in an error. The callback receives a response marked as an error.
        public override void HandleFailedResponse(ErrorDataPacket edp)
        {

            // On failure the callback gets a new response marked Error, with no data from the
            // server, and then the base handler runs.
            SubmitLiveServiceCheckInResponse inreturn = new SubmitLiveServiceCheckInResponse();
            inreturn.responseType = DecksServerResponseType.Error;
            callback(inreturn);

            base.HandleFailedResponse(edp);
        }
    }
}
