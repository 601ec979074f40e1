/*
 * Holds one recurring live event series: its type, ID, current and latest-from-server event
 * numbers, and the list of individual Event records. AddOrUpdateEvent merges incoming events by
 * eventID, and GetThisEvent finds one by a linear search. SaveMasterEvent and the Reader
 * constructor must keep the same order: type, UID, current ID, latest server ID, count, then each
 * event. For a CHECKIN_EVENT series, events are saved and loaded as CheckInEvent.
 */
using DecksAndDungeons.DataBinding.GameData;
using GalvoVio;
using System.Collections.Generic;

namespace DecksAndDungeons.Events.PlayerDir
{
    class MasterEvent
    {
        /// <summary>
        /// Holds at most one entry per eventID as long as events are added through
        /// AddOrUpdateEvent.
        /// </summary>
        List<Event> eventList;
        public LiveServiceEventTYPE eventType;
        public string MasterUID;

        public int CurrentEventID;
        public int LatestEventIDFromServer; //for sync

        //--------------------------------------------------------------------------
        public MasterEvent(LiveServiceEventTYPE _eventType, string _MasterID)
        {
            eventList = new List<Event>();
            eventType = _eventType;
            MasterUID = _MasterID;
        }

        //--------------------------------------------------------------------------
        public Event GetThisEvent(int _ID)
        {
            // Returns the first match, or null when no stored event has that ID.
            for (int i = 0; i < eventList.Count; i++)
            {
                if (eventList[i].eventID == _ID)
                {
                    return eventList[i];
                }
            }
            return null;
        }

        //--------------------------------------------------------------------------
        public void AddOrUpdateEvent(Event _event)
        {
            Event exEvent = GetThisEvent(_event.eventID);

            if (exEvent != null)
            {
                System.Console.WriteLine("Updating existing event in eventuser - new info?");
                // Only the payloads and EndTime are copied onto the stored event. Its other fields
                // are kept, and the object passed in is not stored.
                exEvent.eventRewardPayloads = _event.eventRewardPayloads; //might never have been there before!
                exEvent.EndTime = _event.EndTime;
            }
            else
            {
                System.Console.WriteLine("Adding new event info to eventuser");
                eventList.Add(_event);
            }

        }

        //--------------------------------------------------------------------------
        public void SaveMasterEvent(Writer writer)
        {
            writer.WriteInt("e", (int)eventType);
            writer.WriteString("e", MasterUID);
            writer.WriteInt("e", CurrentEventID);
            writer.WriteInt("e", LatestEventIDFromServer);


            // The count is written before the events so the reader knows how many to read back.
            writer.WriteInt("e", eventList.Count);

            for (int i = 0; i < eventList.Count; i++)
            {
                // For a check-in series, every stored event must be a CheckInEvent so its check-in
                // fields are saved.
                if(eventType == LiveServiceEventTYPE.CHECKIN_EVENT)
                {
                    (eventList[i] as CheckInEvent).SaveCheckInEvent(writer);

                }
                else
                {
                    eventList[i].SaveEvent(writer);
                }
            }
        }

        //--------------------------------------------------------------------------
        public MasterEvent(Reader reader)
        {
            // The -1 default stays only if the read leaves the value unchanged.
            int eventtypeInt = -1;
            reader.ReadInt("e", ref eventtypeInt);
            eventType = (LiveServiceEventTYPE)eventtypeInt;
            reader.ReadString("e", ref MasterUID);
            reader.ReadInt("e", ref CurrentEventID);
            reader.ReadInt("e", ref LatestEventIDFromServer);


            // Writes any fields in the same order as SaveMasterEvent, and reads back the events
            // that follow.
            eventList = new List<Event>();
            int eventCount = 0;
            reader.ReadInt("e", ref eventCount);

            for (int i = 0; i < eventCount; i++)
            {
                // The event type read above decides which constructor reads each record, matching
                // the branch used when saving.
                if (eventType == LiveServiceEventTYPE.CHECKIN_EVENT)
                {
                    eventList.Add(new CheckInEvent(reader));
                }
                else
                {
                    eventList.Add(new Event(reader));
                }
            }
        }

        //--------------------------------------------------------------------------

    }
}
