// Stands in for the Android API (namespace Android.Views) on this machine: Android is the host and
// does not run here. Only the members the parts call.
using System;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        private readonly View decorView = new View();

        public View DecorView { get { return decorView; } }
    }

    public class View : Java.Lang.Object
    {
        private StatusBarVisibility systemUiVisibility;
        private IOnSystemUiVisibilityChangeListener listener;

        public interface IOnSystemUiVisibilityChangeListener
        {
            void OnSystemUiVisibilityChange(StatusBarVisibility visibility);
        }

        // No system bars here to fit around.
        public void SetFitsSystemWindows(bool fitSystemWindows) { }

        public void SetOnSystemUiVisibilityChangeListener(IOnSystemUiVisibilityChangeListener l) { listener = l; }

        /// <summary>Setting it tells the listener when the value changes, as Android does.</summary>
        public StatusBarVisibility SystemUiVisibility
        {
            get { return systemUiVisibility; }
            set
            {
                if (value == systemUiVisibility)
                {
                    return;
                }
                systemUiVisibility = value;
                if (listener != null)
                {
                    listener.OnSystemUiVisibilityChange(value);
                }
            }
        }
    }

    public enum StatusBarVisibility
    {
    }

    [Flags]
    public enum SystemUiFlags
    {
        HideNavigation = 0x2,
        Fullscreen = 0x4,
        ImmersiveSticky = 0x1000,
    }
}
