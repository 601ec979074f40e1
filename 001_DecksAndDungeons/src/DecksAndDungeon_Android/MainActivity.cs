using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AnalyticsWrapper;
using GalvoVio.Utils;
using Spring.IAP.GooglePlayInAppBilling;
using SpringAdvert;
using SpringIAP;
using BrasaVel;
using BrasaVel.CloudSave;
using System;
using System.Diagnostics;


namespace DecksAndDungeon_Android
{
    /// <summary>
    /// Listing these changes stops Android from recreating the activity on rotation, keyboard or
    /// screen-size changes, so OnCreate and the game are not rebuilt mid-play.
    /// </summary>
    [Activity(Label ="Pixel DecksAndDungeon", Icon = "@drawable/icon_android_small", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize | ConfigChanges.ColorMode, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class MainActivity : Microsoft.Xna.Framework.AndroidGameActivity
    {
        private DecksAndDungeons.Game1 game;


        const string HOCKEYAPP_ID = "YOUR_HOCKEYAPP_ID";
        const string APPCENTER_SECRET = "YOUR_APPCENTER_SECRET";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.activity_main);

            // Set up static reference to the Activity
            DecksAndDungeons.Game1.refMainActivity = this;


            // SET UP CALLBACK FOR THREAD CRASHES ///////////////////////////////////////////////////////////
            GameFlags.SetUpAnalyticsWrapper(AnalyticsWrapper.ServiceType.GAME_ANALYTICS,
                                            AnalyticsWrapper.ServiceType.APP_CENTER,
                                            APPCENTER_SECRET,"", false);

            AnalyticsWrapper.AnalyticsInit.InitializeAnalyticsWrapper(this, this, true);

            // START INTERNET CHECK
            InternetConnectionCheck.Init(this);

            // The listener below reads Game1.refMainActivity, so that reference is set before the
            // game is built and before the listener is attached.
            game = new DecksAndDungeons.Game1();
            // Fullscreen is applied before the game's view replaces the layout and before Run
            // starts the loop.
            game.graphics.IsFullScreen = true;
            game.graphics.ApplyChanges();

            // Set the view to the Game's rendering context
            SetContentView(game.Services.GetService<View>());

            // Start Game Loop
            game.Run();

            var decor = this.Window.DecorView;// Decor view is a window management thingo
            decor.SetFitsSystemWindows(false); // Probably not required since the hide flag is working


            // Forces to rehide the menu if it is getting focused for a sec then being hidden again
            decor.SetOnSystemUiVisibilityChangeListener(new SystemUiVisibilityChangeListener()
            );
        }

        /// <summary>
        /// Re-applies the immersive flags whenever the system bars come back.
        /// </summary>
        class SystemUiVisibilityChangeListener
            : Java.Lang.Object, View.IOnSystemUiVisibilityChangeListener
        {
            public void OnSystemUiVisibilityChange(
                [GeneratedEnum] StatusBarVisibility visibility)
            {
                Console.WriteLine("STATUS BAR VISIBILITY: " + visibility);
                // Zero means no hide flags remain, so the bars are showing. Use the same flags as
                // OnResume so both paths hide the same bars.
                if (visibility == 0)
                {
                    DecksAndDungeons.Game1.refMainActivity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.ImmersiveSticky | SystemUiFlags.Fullscreen | SystemUiFlags.HideNavigation);

                }
            }
        }

        // Sprints IAP Manager requires this to be handled in activity
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Both handlers receive every result, after the base call.
            SocialManagerMain.OnActivityResult(requestCode, resultCode, data);

            SpringIAPManager.Instance.OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            AdvertManager.OnAppDestroy();
            // Relies on game having been created in OnCreate.
            DecksAndDungeons.AnnalyticsEvents.CalledOnDestroyCouldBeNormalClose(game.timeFromStart);

            // Ending the process means the next launch starts fresh, and static state such as
            // refMainActivity is rebuilt.
            System.Diagnostics.Process.GetCurrentProcess().Kill(); // Killing process needs permission "KillBackgroundProcesses"	
        }

        protected override void OnStart()
        {
            base.OnStart();
            // All SpringIAP code has to get placed in the Android project MainActivity, 
            // and MainApplication functions need to be un commented as well
            SpringIAPManager.Instance.OnStart(this);
        }

        /// <summary>
        /// Resume and pause notify the advert and cloud-save managers as a pair. The hide flags are
        /// re-applied on every resume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            AdvertManager.OnAppResume();
            CloudSaveManager.OnAppResume();

            //This hides the virtual navigation bar
            Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.ImmersiveSticky | SystemUiFlags.Fullscreen | SystemUiFlags.HideNavigation);
        }

        protected override void OnPause()
        {
            base.OnPause();
            AdvertManager.OnAppPause();
            CloudSaveManager.OnAppPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            // All SpringIAP code has to get placed in the Android project MainActivity, 
            // and MainApplication functions need to be un commented as well
            //Still don't get this but is required by SpringIAP
            SpringIAPManager.Instance.OnStop(this);
        }
        //Still don't get this but is required by SpringIAP
        public override void OnTrimMemory(TrimMemory level)
        {
            base.OnTrimMemory(level);
            SpringIAPManager.Instance.OnTrimMemory(level);
        }
    }
}
