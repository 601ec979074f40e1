/*
 * Holds only the master ID of one live event, given to the constructor; no request is sent from
 * it.
 */
using DecksAndDungeons.DataBinding.Data;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.LiveServiceEvent
{
    
    internal class GetThisLiveEventInfo
    {


        public string MasterIDofEventToGet;
        
        public GetThisLiveEventInfo(string _masterID)
        {
            MasterIDofEventToGet = _masterID;

        }


        


    }
}
