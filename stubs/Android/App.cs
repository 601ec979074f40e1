// Stands in for the Android API (namespace Android.App) on this machine: Android is the host and
// does not run here. Only the members the parts call.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    /// <summary>An app screen. The host calls the lifecycle methods in Android's order.</summary>
    public class Activity : Context
    {
        private readonly Window window = new Window();

        public Window Window { get { return window; } }

        // Nothing is shown by the stand-in: the game draws in its own window.
        public void SetContentView(int layoutResID) { }

        public virtual void SetContentView(View view) { }

        /// <summary>Asks the host to close this activity; the host closes it with the game window.</summary>
        public void Finish() { }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnStart() { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPause() { }
        protected internal virtual void OnStop() { }
        protected internal virtual void OnDestroy() { }
        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnTrimMemory(TrimMemory level) { }
    }

    /// <summary>Manifest entry for an activity; read only by Android's build tools.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application
    {
        /// <summary>The app's context.</summary>
        public static Context Context { get; } = new Context();
    }

    /// <summary>Result code an activity hands back.</summary>
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public class ActivityManager : Java.Lang.Object
    {
        /// <summary>Fills in this machine's memory figures, in bytes.</summary>
        public void GetMemoryInfo(MemoryInfo outInfo)
        {
            GCMemoryInfo gc = GC.GetGCMemoryInfo();
            outInfo.TotalMem = gc.TotalAvailableMemoryBytes;
            outInfo.AvailMem = gc.TotalAvailableMemoryBytes - gc.MemoryLoadBytes;
            outInfo.Threshold = gc.HighMemoryLoadThresholdBytes;
        }

        public class MemoryInfo
        {
            public long AvailMem;
            public long Threshold;
            public long TotalMem;
        }
    }
}
