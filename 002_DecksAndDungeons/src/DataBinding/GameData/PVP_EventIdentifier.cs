/*
 * Converts times into fixed-length event numbers and event numbers back into start and end times;
 * TDnDLBoard is a plain leaderboard row.
 */
using System;
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;
using System.Security.Cryptography;
using System.Security;

namespace DecksAndDungeons.DataBinding.GameData
{
	public class TDnDLBoard
	{
		public string Pixid;
		public string MonsterpParty;
		public int Score;
		public int Rank;
	}
	public class PVP_EventIdentifier
	{
		static int durationWeeks = 0;
		static int durationDays = 7;
		static int durationHours = 0;

		static int DaySubtractor=737436;
		static int HourSubtractor = DaySubtractor*24;

		/// <summary>
		/// Currently (0*7+7)*24+0 = 168 hours; every conversion here depends on it.
		/// </summary>
		static int eventDurationInHours
		{
			get
			{
				return (durationWeeks * 7 + durationDays) * 24 + durationHours;
			}
		}
		public static int GetEventUID()
		{
			return GetEventUID(new TimeSpan(DateTime.UtcNow.Ticks));
		}
		public static int GetEventUID(TimeSpan timeSpan)
		{
			// Truncates hours past HourSubtractor (17698464) over the event length: 400 hours past
			// gives 400/168 = 2.38, event 2.
			return (int)((timeSpan.TotalHours - (double)HourSubtractor) / eventDurationInHours);
		}
		public static DateTime GetEndTimeForEvent(int EventID)
		{
			// Event 2 ends at 17698464 + 3*168 = 17698968 hours, where event 3 starts.
			int endHours = HourSubtractor+ (EventID + 1) * eventDurationInHours;
			TimeSpan endTimeSpan = new TimeSpan(0, endHours, 0, 0);
			return new DateTime(endTimeSpan.Ticks);
		}
		public static DateTime GetStartTimeForEvent(int EventID)
		{
			int startHours = HourSubtractor + (EventID ) * eventDurationInHours;
			TimeSpan startTimespan = new TimeSpan(0, startHours, 0, 0);
			return new DateTime(startTimespan.Ticks);

		}
	}
}
