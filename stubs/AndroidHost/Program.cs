// Stands in for Android, which starts the game's activity on a phone: here it creates
// MainActivity and calls its lifecycle in Android's order. The game draws in a desktop window.
using Android.OS;
using Android.Views;
using DecksAndDungeon_Android;

namespace AndroidHost
{
    /// <summary>
    /// MainActivity as Android drives it. On this desktop platform the game loop runs inside
    /// OnCreate (game.Run returns when the window closes), so the activity is started and resumed
    /// when OnCreate sets the game's view, as Android does before a view draws its first frame.
    /// </summary>
    class HostedActivity : MainActivity
    {
        bool Started;

        public override void SetContentView(View view)
        {
            base.SetContentView(view);
            if (!Started)
            {
                Started = true;
                OnStart();
                OnResume();
            }
        }

        /// <summary>Returns when the game's window has closed.</summary>
        public void Create()
        {
            OnCreate(new Bundle());
        }

        /// <summary>OnDestroy ends the process, as the game asks.</summary>
        public void Close()
        {
            OnPause();
            OnStop();
            OnDestroy();
        }
    }

    static class Program
    {
        static void Main()
        {
            HostedActivity activity = new HostedActivity();
            activity.Create();
            activity.Close();
        }
    }
}
