/*
 * Sends a battle record request as soon as it is constructed and routes the outcome to one
 * callback. On success the callback gets the server response; on failure it gets a new response
 * marked Error.
 */
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.BattleRecord
{
    internal class DoGetBattleRecord : ClientRequestHandler_Simplified<GetBattleRecordResponse, GetBattleRecordRequest>
    {


        /// <summary>
        /// Receives both success and failure results, so it must check the response type.
        /// </summary>
        private DEL_DND_GetBattleRecordResponse CallBack;
        
        public DoGetBattleRecord(GetBattleRecordRequest request, DEL_DND_GetBattleRecordResponse callback)
        {
            
            // Assigned before DoRequest, so it is already set when either handler runs.
            CallBack = callback;
            
            DoRequest(request);
        }

        //Success!
        public override void HandleResponse(GetBattleRecordResponse inResponse)
        {

            CallBack(inResponse);
        }

        //Failure!
        public override void HandleFailedResponse(ErrorDataPacket edp)
        {
            
            GetBattleRecordResponse empty = new GetBattleRecordResponse(DecksServerResponseType.Error);
            CallBack(empty);
        }
    }
}
