/*
 * Keeps the player's master events, each grouping event instances, along with response fields that
 * the request code polls. Lookups go by master id with a linear search. GetActiveEvent chains the
 * master lookup, the current event id and IsActive. The daily check-in check is false only when an
 * active check-in event has already been claimed today. Save writes the version, then the count,
 * then each master event, and the reader constructor reads them in the same order.
 */
using DecksAndDungeons.DataBinding.GameData;
using GalvoVio;

namespace DecksAndDungeons.Events.PlayerDir
{
    class EventUser
    {
        /// <summary>
        /// Read from the save; the default constructor leaves it 0.
        /// </summary>
        int EventSaveVersion;

        System.Collections.Generic.List<MasterEvent> masterEvents;

        public System.Collections.Generic.List<Data.Core.GameData.LiveServiceEvent.Reward_Payload> temp_payload;

        //they read on PlayerData
        public DecksServerResponseType GetLiveServiceEventResponseResult;
        public DecksServerResponseType SubmitCheckInResponseResult;
        public DecksServerResponseType GetLiveServiceEventLeaderboardResult;
        public EventUser()
        {
            masterEvents = new System.Collections.Generic.List<MasterEvent>();
        }

        /// <summary>
        /// Returns the first master event with this id, or null if none.
        /// </summary>
        public MasterEvent GetThisMasterEvent(string masterID)
        {
            for(int i = 0; i < masterEvents.Count; i++)
            {
                if(masterEvents[i].MasterUID == masterID)
                {
                    return masterEvents[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Appends without checking for an existing id; with duplicates, lookups always return the
        /// earliest one.
        /// </summary>
        public MasterEvent AddMasterEvent(LiveServiceEventTYPE eventType,  string masterID)
        {
            MasterEvent _newMasterEvent = new MasterEvent(eventType, masterID);
            masterEvents.Add(_newMasterEvent);
            return _newMasterEvent;
        }

        /// <summary>
        /// Returns false and keeps nothing if the event's master id is unknown.
        /// </summary>
        public bool AddEventToMasterEvent(Event _event)
        {
            MasterEvent _thisMasterEvent = GetThisMasterEvent(_event.masterID);

            if(_thisMasterEvent != null)
            {
                _thisMasterEvent.AddOrUpdateEvent(_event);
                return true;
            }

            return false;
        }

        public Event GetLatestCurrentEvent(string masterID)
        {
            MasterEvent _thisMasterEvent = GetThisMasterEvent(masterID);

            if(_thisMasterEvent != null)
            {
                //CurrentEventID
                return _thisMasterEvent.GetThisEvent(_thisMasterEvent.CurrentEventID);
            }

            return null;
        }

        /// <summary>
        /// Expects the master id to exist; unlike the other lookups, it does not check for null.
        /// </summary>
        public Event GetThisEvent(string masterID, int eventID)
        {
            return GetThisMasterEvent(masterID).GetThisEvent(eventID);
        }

        public Event GetActiveEvent(string masterID)
        {
            Event latestevent = GetLatestCurrentEvent(masterID);
            if( latestevent != null)
            {
                if(latestevent.IsActive())
                {
                    return latestevent;
                }
            }

            return null;
        }

        /// <summary>
        /// True when there is no master event, no active event, or an active event that is not a
        /// check-in event; only a claimed check-in blocks it.
        /// </summary>
        public bool AbleToDoDailyCheckInForThisEvent(LiveServiceEventTYPE eventType, string masterID)
        {
            if(GetThisMasterEvent(masterID) == null)
            {
                return true;
            }
            Event activeEvent = GetActiveEvent(masterID);

            if(activeEvent == null)
            {
                return true;
            }

            CheckInEvent checkInevent = activeEvent as CheckInEvent;
            if(checkInevent != null)
            {
                if(checkInevent.dailyCheckIn.HasBeenClaimed(Game1.timemanager))
                {
                    return false;
                }
            }
            return true;
        }

        public void SaveEventUser(Writer writer)
        {
            
            writer.Write("e", EventSaveVersion);

            writer.WriteInt("e", masterEvents.Count);

            //masterEvents
            for (int i = 0; i < masterEvents.Count; i++)
            {
                masterEvents[i].SaveMasterEvent(writer);
            }


        }

        /// <summary>
        /// Reads the version and master count first, then builds each master event from the reader
        /// in saved order.
        /// </summary>
        public EventUser(Reader reader)
        {
            reader.ReadInt("e", ref EventSaveVersion);

            int masterCount = 0;
            reader.ReadInt("e", ref masterCount);

            masterEvents = new System.Collections.Generic.List<MasterEvent>();

            for(int i = 0; i < masterCount; i++)
            {
                masterEvents.Add(new MasterEvent(reader));
            }
        }
    }
}
