/*
 * Holds the main Android activity so the game can quit itself; QuitMobileGame does nothing until
 * InitMobileHelper has stored a non-null activity, then finishes it and kills the process.
 */
using Android.App;
using Android.OS;

namespace TRC_Helper
{
    public class MobileHelper
    {
        private static Activity refMainActivity;

        public static void InitMobileHelper(Activity mainActivity)
        {
            refMainActivity = mainActivity;
        }
        public static void QuitMobileGame()
        {
            if (refMainActivity != null)
            {
                refMainActivity.Finish();
                Process.KillProcess(Process.MyPid());
            }
        }
    }
}
