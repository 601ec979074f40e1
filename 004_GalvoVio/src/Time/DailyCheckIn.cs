using System;

namespace GalvoVio.Time
{

/// <summary>
/// Something that can be collected once a day. With ResetAtMidnight a new one comes each UTC day,
/// otherwise 24 hours after the last collect. A new check-in can be collected straight away.
/// </summary>
public class DailyCheckIn
{
	bool ResetAtMidnight;
	DateTime LastCollected = DateTime.MinValue;

	public DailyCheckIn(bool ResetAtMidnight)
	{
		this.ResetAtMidnight = ResetAtMidnight;
	}

	public DailyCheckIn(Reader reader, bool ResetAtMidnight)
	{
		this.ResetAtMidnight = ResetAtMidnight;
		LastCollected = reader.ReadDateTime("c");
	}

	public void SaveDailyCheckIn(Writer writer)
	{
		writer.WriteDateTime("c", LastCollected);
	}

	DateTime GetNextCheckIn()
	{
		if (LastCollected == DateTime.MinValue)
		{
			return DateTime.MinValue;
		}
		if (ResetAtMidnight)
		{
			return LastCollected.Date.AddDays(1);
		}
		return LastCollected.AddDays(1);
	}

	public bool HasBeenClaimed(DateTimeManager timemanager)
	{
		return timemanager.GetDateTimeNow(out bool _) < GetNextCheckIn();
	}

	/// <summary>
	/// True when a check-in is due; with Collect it is also taken (without, it only asks). Unless AllowLocalTime, the time
	/// must be server time.
	/// </summary>
	public bool TryToCollect(DateTimeManager timemanager, bool Collect = false, bool AllowLocalTime = true)
	{
		DateTime now = timemanager.GetDateTimeNow(out bool IsServerTime);
		if ((IsServerTime == false && AllowLocalTime == false) || now < GetNextCheckIn())
		{
			return false;
		}
		if (Collect)
		{
			LastCollected = now;
		}
		return true;
	}

	/// <summary>
	/// The time left until the next check-in (empty when IsReady).
	/// </summary>
	public string GetTimeUntilNextCheckIn(DateTimeManager timemanager, out bool IsReady)
	{
		DateTime now = timemanager.GetDateTimeNow(out bool _);
		DateTime next = GetNextCheckIn();
		IsReady = now >= next;
		if (IsReady)
		{
			return "";
		}
		return TimeUtils.GetDifferenceInTimeAsString(next, now);
	}

	/// <summary>
	/// The time left until the next UTC day.
	/// </summary>
	public string SimpleGetTimeUntilnewDay(DateTimeManager timemanager)
	{
		DateTime now = timemanager.GetDateTimeNow(out bool _);
		return TimeUtils.GetDifferenceInTimeAsString(now.Date.AddDays(1), now);
	}

	/// <summary>
	/// True once a new UTC day has begun since the last call (or collect); DaysPassed says how many
	/// days began. The day is then marked as seen.
	/// </summary>
	public bool CheckMissedADay(DateTimeManager timemanager, out long DaysPassed)
	{
		DateTime now = timemanager.GetDateTimeNow(out bool _);
		DaysPassed = (long)(now.Date - LastCollected.Date).TotalDays;
		if (DaysPassed > 0)
		{
			LastCollected = now;
			return true;
		}
		return false;
	}
}
}
