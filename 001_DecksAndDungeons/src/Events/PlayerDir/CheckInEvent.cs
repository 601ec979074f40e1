/*
 * An event that also holds a DailyCheckIn tracker. Saving writes the base event fields and then
 * the check-in data, and the reader constructor reads them in the same order, base fields first.
 */
using GalvoVio;
using GalvoVio.Time;

namespace DecksAndDungeons.Events.PlayerDir
{
    class CheckInEvent : Event
    {
        

        public DailyCheckIn dailyCheckIn;

        public CheckInEvent(string _EventUID, System.DateTime _endTime, int _ID, System.Collections.Generic.List<Data.Core.GameData.LiveServiceEvent.Reward_Payload> _rewards) : base(_EventUID, _endTime, _ID, _rewards)
        {

            dailyCheckIn = new DailyCheckIn(true);
        }

        public void SaveCheckInEvent(Writer writer)
        {
            SaveEvent(writer);
            dailyCheckIn.SaveDailyCheckIn(writer);


        }

        public CheckInEvent(Reader reader) : base(reader)
        {
            dailyCheckIn = new DailyCheckIn(reader, true);

        }
    }
    
}
