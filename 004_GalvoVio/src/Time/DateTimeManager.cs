using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace GalvoVio.Time
{

/// <summary>
/// The game's clock. Server time is asked from TimeURL (the Date of its reply) in the background;
/// once a reply came, the time now is that time plus what has passed since. Until a reply comes it
/// is the device's UTC clock, and callers are told it is not server time.
/// </summary>
public class DateTimeManager
{
	/// <summary>
	/// Where server time is asked for: this machine.
	/// </summary>
	public static string TimeURL = "http://127.0.0.1:8080/";

	static readonly HttpClient httpclient = new HttpClient() { Timeout = TimeSpan.FromSeconds(10) };

	readonly object locker = new object();
	bool HasServerTime;
	DateTime ServerTimeAtReply;
	long TimestampAtReply;
	DateTime LastServerTime = DateTime.MinValue;

	public volatile bool isQueryingForServerDateTime;

	public bool IsCurrentlyUsingServerTime
	{
		get
		{
			lock (locker)
			{
				return HasServerTime;
			}
		}
	}

	public DateTimeManager()
	{
		UpdateDateTimeToServerNow();
	}

	/// <summary>
	/// Starts a server time query unless one is running.
	/// </summary>
	public void UpdateDateTimeToServerNow()
	{
		if (isQueryingForServerDateTime)
		{
			return;
		}
		isQueryingForServerDateTime = true;
		Task.Run(QueryServerTime);
	}

	async Task QueryServerTime()
	{
		try
		{
			using (HttpResponseMessage reply = await httpclient.GetAsync(TimeURL))
			{
				if (reply.Headers.Date.HasValue)
				{
					lock (locker)
					{
						HasServerTime = true;
						ServerTimeAtReply = reply.Headers.Date.Value.UtcDateTime;
						TimestampAtReply = Stopwatch.GetTimestamp();
						LastServerTime = ServerTimeAtReply;
					}
				}
			}
		}
		catch (Exception)
		{
			// No reply: the clock stays as it was (server time only if an earlier reply came).
		}
		isQueryingForServerDateTime = false;
	}

	/// <summary>
	/// UTC time now; IsServerTime tells whether it comes from the server. StartNewQuery asks the
	/// server again (the answer shows in later calls).
	/// </summary>
	public DateTime GetDateTimeNow(out bool IsServerTime, bool StartNewQuery = false)
	{
		if (StartNewQuery)
		{
			UpdateDateTimeToServerNow();
		}
		lock (locker)
		{
			IsServerTime = HasServerTime;
			if (HasServerTime)
			{
				DateTime now = ServerTimeAtReply + Stopwatch.GetElapsedTime(TimestampAtReply);
				LastServerTime = now;
				return now;
			}
		}
		return DateTime.UtcNow;
	}

	/// <summary>
	/// The last server time seen, kept across saves. IsServerTime is false when none was ever seen.
	/// </summary>
	public DateTime GetLastServerTime(out bool IsServerTime)
	{
		lock (locker)
		{
			IsServerTime = LastServerTime != DateTime.MinValue;
			return LastServerTime;
		}
	}

	public void SaveTime(Writer writer)
	{
		DateTime last = GetLastServerTime(out bool _);
		writer.WriteDateTime("t", last);
	}

	public void LoadTime(Reader reader)
	{
		DateTime loaded = reader.ReadDateTime("t");
		lock (locker)
		{
			if (loaded > LastServerTime)
			{
				LastServerTime = loaded;
			}
		}
	}
}
}
