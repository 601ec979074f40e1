using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.LiveServiceEvent
{
    /// <summary>
    /// Signature of the callback that receives the leaderboard response, whether the request
    /// succeeded or failed.
    /// </summary>
    /// <summary>
    /// Sends a live service event leaderboard request when constructed and passes the result to the
    /// callback.
    /// </summary>
    internal class DoGetLiveServiceEventLeaderboard : ClientRequestHandler_Simplified<GetLiveServiceEventLeaderboardResponse, GetLiveServiceEventLeaderboardRequest>
    {


        private DEL_GetLiveServiceEventLeaderboard callback;

      
        //Boilerplate for all queue items to define the constructor used to make the request
        public DoGetLiveServiceEventLeaderboard(GetLiveServiceEventLeaderboardRequest request, DEL_GetLiveServiceEventLeaderboard _callback)
        {
            
            callback = _callback;
            // The callback is stored before the request is sent, so a reply arriving at once still
            // finds it set.
            DoRequest(request);
        }

        //Boilerplate for a successful response to the request
        public override void HandleResponse(GetLiveServiceEventLeaderboardResponse inreturn)
        {
             // The callback runs before the base handler, so it sees the response before any
             // shared handling.
             callback(inreturn);
             base.HandleResponse(inreturn);
        }

        //Boilerplate for the case the request results in an error. The callback receives a response marked as an error.
        public override void HandleFailedResponse(ErrorDataPacket edp)
        {

            // On failure the callback still gets a fresh response with only responseType set to
            // Error, so callers should check it before reading other fields.
            GetLiveServiceEventLeaderboardResponse inreturn = new GetLiveServiceEventLeaderboardResponse();
            inreturn.responseType = DecksServerResponseType.Error;
            callback(inreturn);

            base.HandleFailedResponse(edp);
        }
    }
}
