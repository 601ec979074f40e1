// Stands in for the Android API (namespaces Android.Content, Android.Content.PM, Android.Content.Res)
// on this machine: Android is the host and does not run here. Only the members the parts call.
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";

        private readonly PackageManager packageManager = new PackageManager();
        private readonly Resources resources = new Resources();

        public Context ApplicationContext { get { return Application.Context; } }

        /// <summary>Fixed package name of this stand-in.</summary>
        public string PackageName { get { return "local.standin"; } }

        public PackageManager PackageManager { get { return packageManager; } }

        public Resources Resources { get { return resources; } }

        /// <summary>Only the activity service is kept here; any other name gives null.</summary>
        public Java.Lang.Object GetSystemService(string name)
        {
            return name == ActivityService ? new ActivityManager() : null;
        }
    }

    /// <summary>A message between activities, with named extras; a missing extra reads as the default.</summary>
    public class Intent : Java.Lang.Object
    {
        private readonly System.Collections.Generic.Dictionary<string, object> extras = new System.Collections.Generic.Dictionary<string, object>();

        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }

        public int GetIntExtra(string name, int defaultValue)
        {
            object value;
            return extras.TryGetValue(name, out value) && value is int ? (int)value : defaultValue;
        }

        public string GetStringExtra(string name)
        {
            object value;
            return extras.TryGetValue(name, out value) ? value as string : null;
        }
    }

    /// <summary>Memory level that Android passes to OnTrimMemory.</summary>
    public enum TrimMemory
    {
    }
}

namespace Android.Content.PM
{
    [System.Flags]
    public enum ConfigChanges
    {
        KeyboardHidden = 0x20,
        Orientation = 0x80,
        ScreenSize = 0x400,
        ColorMode = 0x4000,
    }

    public enum ScreenOrientation
    {
        SensorLandscape = 6,
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>Fixed version of this stand-in, whatever package is named.</summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            return new PackageInfo { VersionCode = 1, VersionName = "standin" };
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode;
        public string VersionName;
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's resources, as passed to BitmapFactory.</summary>
    public class Resources : Java.Lang.Object
    {
    }
}
