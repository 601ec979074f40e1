using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.BattleResult
{
    /// <summary>
    /// Sends a battle result to the server when constructed and passes the server's reply to the
    /// callback.
    /// </summary>
    internal class DoSubmitBattleResult : ClientRequestHandler_Simplified<SubmitBattleResultResponse, SubmitBattleResultRequest>
    {


        private DEL_DND_SubmitBattleResponse CallBack;
        
      
        //Boilerplate for all queue items to define the constructor used to make the request
        public DoSubmitBattleResult(SubmitBattleResultRequest request, DEL_DND_SubmitBattleResponse callback)
        {
            
            CallBack = callback;
            DoRequest(request);
        }

        //Boilerplate for a successful response to the request
        public override void HandleResponse(SubmitBattleResultResponse inResponse)
        {
            
            CallBack(inResponse);
        }

        //Boilerplate for the case the request results in an error. The callback receives a response marked as an error.
        public override void HandleFailedResponse(ErrorDataPacket edp)
        {
            
            // On failure both numeric fields are -1, so callers can tell a failed submission from
            // real values.
            SubmitBattleResultResponse InResponse = new SubmitBattleResultResponse(DecksServerResponseType.Error, -1, -1);
            CallBack(InResponse);
        }
    }
}
