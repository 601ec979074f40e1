using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.HallOfHeroes
{
    /// <summary>
    /// Sends a hall of heroes request when constructed and passes the result to the callback.
    /// </summary>
    internal class DoGetHallOfHeroes : ClientRequestHandler_Simplified<GetHeroesResponse, GetHeroesRequest>
    {


        private DEL_GetHeroesResponse CallBack;

      
        //Boilerplate for all queue items to define the constructor used to make the request
        public DoGetHallOfHeroes(GetHeroesRequest request, DEL_GetHeroesResponse _CallBack)
        {
            
            CallBack = _CallBack;
            DoRequest(request);
        }

        //Boilerplate for a successful response to the request
        public override void HandleResponse(GetHeroesResponse inResponse)
        {
             // Only the callback runs here; the base handler is not called.
             CallBack(inResponse);
             
        }

        //Boilerplate for the case the request results in an error. The callback receives a response marked as an error.
        public override void HandleFailedResponse(ErrorDataPacket edp)
        {


            // On failure the callback gets a response built with only the Error type, so callers
            // must check it before reading hero data.
            GetHeroesResponse inResponse = new GetHeroesResponse(DecksServerResponseType.Error);
            CallBack(inResponse);
            
        }
    }
}
