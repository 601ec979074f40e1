/*
 * Requests a live-service event from the server and, once the reply arrives, records it in the
 * player's event data. The constructor builds the request, Start sends it with a callback that
 * stores the response and clears StillWaiting, and UpdateCurrentEvent reports completion once a
 * response is held. ProcessResult then applies that response to player.eventuser and discards it,
 * so it has effect only after the callback has fired.
 */
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Events.PlayerDir;
using DecksAndDungeons.Server.SeverQueue.LiveServiceEvent;

namespace DecksAndDungeons.Server.SeverQueue
{
    class Queue_GetLiveServiceEventInfo : QueueBase
    {
        GetLiveServiceEventRequest request = null;
        GetLiveServiceEventResponse finalresponse = null;
        private LiveServiceEventTYPE eventType;

        public Queue_GetLiveServiceEventInfo(string _masterID, LiveServiceEventTYPE _eventType, int OverrideGetThisEventID = -1)
            : base(CurrentServerAction.GetLiveServiceEvent)
        {
            request = new GetLiveServiceEventRequest(_masterID, OverrideGetThisEventID);
            eventType = _eventType;
        }
        public override void Start()
        {
            // The callback only stores the response; all changes to player data wait for
            // ProcessResult.
            new DoGetLiveServiceEventInfo(request, GetLiveServiceEventInfo_ServerResponded);
            base.Start();
        }

        public void GetLiveServiceEventInfo_ServerResponded(GetLiveServiceEventResponse _response)
        {
            StillWaiting = false;
            finalresponse = _response;
        }

        public override bool UpdateCurrentEvent(float DeltaTime, Player player)
        {
            // Holding a response counts as finished no matter what the base class reports.
            if (finalresponse != null)
            {
                return true;
            }
            if (base.UpdateCurrentEvent(DeltaTime, player))
            {
                return true;
            }
            return false;
        }
        public void ProcessResult(Player player)
        {
            if (finalresponse != null)
            {
                // The result type is recorded even when the request failed, so it can be read
                // afterwards.
                player.eventuser.GetLiveServiceEventResponseResult = finalresponse.responseType;
                if (finalresponse.responseType == DecksServerResponseType.Success)
                {
                    //MasterEvent and Event

                    MasterEvent masterEvent = player.eventuser.GetThisMasterEvent(request.MasterID);
                    if (masterEvent == null)
                    {
                        masterEvent =player.eventuser.AddMasterEvent(eventType, request.MasterID);
                    }
                    // With no override (-1) the returned ID becomes both the current and the
                    // latest ID; with an override both stay unchanged.
                    if (request.OldEventIDOverride == -1)
                    { 
                        masterEvent.CurrentEventID = finalresponse.eventIDreturned;
                        masterEvent.LatestEventIDFromServer = finalresponse.eventIDreturned;
                    }
                    Event thisEventVersion;
                    // Only check-in events get the CheckInEvent type; every other event type
                    // becomes a plain Event.
                    if(eventType == LiveServiceEventTYPE.CHECKIN_EVENT)
                    {
                        thisEventVersion = new CheckInEvent(request.MasterID, finalresponse.endDate, finalresponse.eventIDreturned, finalresponse.payload);
                    }
                    else
                    {
                        thisEventVersion = new Event(request.MasterID, finalresponse.endDate, finalresponse.eventIDreturned, finalresponse.payload);
                    }
                    
                    bool newEvent = player.eventuser.AddEventToMasterEvent(thisEventVersion);
                    // A false return is taken to mean this event ID is already stored, so only its
                    // end time is refreshed from the reply.
                    if (newEvent == false)
                    {
                        // I got this event again
                        Event eventToModify = player.eventuser.GetThisEvent(request.MasterID, finalresponse.eventIDreturned);
                        eventToModify.EndTime = finalresponse.endDate;
                    }
                }

            }
            // Clearing the response makes a repeated call a no-op and stops UpdateCurrentEvent
            // reporting completion from it.
            finalresponse = null;
        }


    }
}
