/*
 * Sends a leaderboard request on construction and passes the result to the callback, substituting
 * an Error response on failure.
 */
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.LeaderBoard
{
    internal class DoGetLeaderboard : ClientRequestHandler_Simplified<GetLeaderBoardResponse, GetLeaderBoardRequest>
    {


        private DEL_DND_GetLeaderBoardResponse CallBack;

      
        public DoGetLeaderboard(GetLeaderBoardRequest request, DEL_DND_GetLeaderBoardResponse callback)
        {
            
            CallBack = callback;
            DoRequest(request);
        }

        //Success!
        public override void HandleResponse(GetLeaderBoardResponse inResponse)
        {
            CallBack(inResponse);

        }

        //Failure!
        public override void HandleFailedResponse(ErrorDataPacket edp)
        {
           

            // The failure response carries Error and null for its second argument, so the callback
            // must check the type before using the data.
            GetLeaderBoardResponse empty = new GetLeaderBoardResponse(DecksServerResponseType.Error, null);
            CallBack(empty);
        }
    }
}
