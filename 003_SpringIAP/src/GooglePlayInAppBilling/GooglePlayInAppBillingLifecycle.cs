using Android.App;
using SpringIAP;
using SpringIAP.Purchase.Android;

namespace Spring.IAP.GooglePlayInAppBilling
{
    /// <summary>
    /// The activity's OnStart/OnStop for SpringIAPManager: the billing service is bound to the activity
    /// while it is started, once the manager has been initialized.
    /// </summary>
    public static class GooglePlayInAppBillingLifecycle
    {
        public static void OnStart(this SpringIAPManager manager, Activity mainActivity)
        {
            if (manager.IsIAPManagerInitialized())
            {
                AndroidIAPBillingService.Connect(mainActivity);
            }
        }

        public static void OnStop(this SpringIAPManager manager, Activity mainActivity)
        {
            AndroidIAPBillingService.Disconnect();
        }
    }
}
