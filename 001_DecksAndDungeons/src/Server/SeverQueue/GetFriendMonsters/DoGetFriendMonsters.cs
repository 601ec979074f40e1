using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.GetFriendMonsters
{
    /// <summary>
    /// Sends a friend monsters request when constructed and passes the result to the callback.
    /// </summary>
    internal class DoGetFriendMonsters : ClientRequestHandler_Simplified<GetFriendMonstersResponse, GetFriendMonstersRequest>
    {





        private GetFriendMonstersRequest request;
        
        private DEL_GetFriendMonstersResponse CallBack;


      
        //Boilerplate for all queue items to define the constructor used to make the request
        public DoGetFriendMonsters(GetFriendMonstersRequest request, DEL_GetFriendMonstersResponse _CallBack)
        {
            
            CallBack = _CallBack;
            // The request parameter is sent directly; the request field of the same name is not
            // assigned here.
            DoRequest(request);
        }

        //Boilerplate for a successful response to the request
        public override void HandleResponse(GetFriendMonstersResponse inResponse)
        {

            // Only the callback runs; the base handler is not called on success.
            CallBack(inResponse);
             
        }

        //Boilerplate for the case the request results in an error. The callback receives a response marked as an error.
        public override void HandleFailedResponse(ErrorDataPacket edp)
        {
           

            // On failure the callback gets a default response with responseType set to Error, and
            // the base handler is not called.
            GetFriendMonstersResponse inResponse = new GetFriendMonstersResponse();
            inResponse.responseType = DecksServerResponseType.Error;
            CallBack(inResponse);
        }
    }
}
