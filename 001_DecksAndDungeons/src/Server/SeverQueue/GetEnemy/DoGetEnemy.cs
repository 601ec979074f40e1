using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.GetEnemy
{
    /// <summary>
    /// Sends an enemy request when constructed and passes the result to the callback.
    /// </summary>
    internal class DoGetEnemy : ClientRequestHandler_Simplified<GetEnemyResponse, GetEnemyRequest>
    {


        private DEL_GetEnemyResponse CallBack;

      
        //Boilerplate for all queue items to define the constructor used to make the request
        public DoGetEnemy(GetEnemyRequest request, DEL_GetEnemyResponse _CallBack)
        {
            
            CallBack = _CallBack;
            DoRequest(request);
        }

        //Boilerplate for a successful response to the request
        public override void HandleResponse(GetEnemyResponse inResponse)
        {
            CallBack(inResponse);
        }

        //Boilerplate for the case the request results in an error. The callback receives a response marked as an error.
        public override void HandleFailedResponse(ErrorDataPacket edp)
        {
            // On failure the callback gets a response built with only the Error type, so callers
            // must check it before using enemy data.
            GetEnemyResponse inResponse  = new GetEnemyResponse(DecksServerResponseType.Error);
              CallBack(inResponse);

        }
    }
}
