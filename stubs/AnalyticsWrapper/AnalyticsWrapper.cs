// Stands in for the analytics and crash-report service library (namespace AnalyticsWrapper) on this
// machine: no analytics service is reached here. Events are written to the console. Only the
// members the parts call.
using System;
using Android.App;
using Android.Content;

namespace AnalyticsWrapper
{
    /// <summary>The services the game can report to.</summary>
    public enum ServiceType
    {
        GAME_ANALYTICS,
        APP_CENTER,
    }

    public static class GameFlags
    {
        /// <summary>Chooses the event and crash services; the stand-in only logs the choice.</summary>
        public static void SetUpAnalyticsWrapper(ServiceType eventService, ServiceType crashService, string crashServiceKey, string eventServiceKey, bool verbose)
        {
            Console.WriteLine("analytics: events to " + eventService + ", crashes to " + crashService);
        }
    }

    public static class AnalyticsInit
    {
        public static void InitializeAnalyticsWrapper(Activity activity, Context context, bool catchThreadCrashes)
        {
            Console.WriteLine("analytics: started");
        }
    }

    public static class AnalyticsEventLog
    {
        /// <summary>Logs the event and its values on one line.</summary>
        public static void TrackAnaylticsEvent(string eventName, params object[] values)
        {
            Console.WriteLine("analytics: " + eventName + (values.Length > 0 ? " " + string.Join(", ", values) : ""));
        }
    }
}
