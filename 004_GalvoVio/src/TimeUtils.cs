using System;

namespace GalvoVio
{

/// <summary>
/// Countdown text. Formats are TimeSpan formats ("hh\\:mm\\:ss"); with ShowDays a span of a day
/// or more is given its whole days first ("2d 03:04:05"), otherwise the days are left out.
/// </summary>
public static class TimeUtils
{
	public static string GetDifferenceInTimeAsString(DateTime Later, DateTime Earlier, string Format = "hh\\:mm\\:ss", bool ShowDays = false)
	{
		return GetSpanAsString(Later - Earlier, Format, ShowDays);
	}

	/// <summary>
	/// Only the time of day of Time is shown, so a span passed in as DateTime ticks loses its days.
	/// </summary>
	public static string GetTimeAsString(DateTime Time, string Format, bool ShowDays)
	{
		return GetSpanAsString(Time.TimeOfDay, Format, ShowDays);
	}

	static string GetSpanAsString(TimeSpan Span, string Format, bool ShowDays)
	{
		string text = Span.ToString(Format);
		if (ShowDays && Span.Days > 0)
		{
			text = Span.Days + "d " + text;
		}
		return text;
	}
}
}
