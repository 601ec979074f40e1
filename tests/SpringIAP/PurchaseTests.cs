/*
 * Drives SpringIAPManager.Instance through three cases: a purchase with no payment, a restore with
 * nothing owned, and a purchase made by InAppBillingService.SetPurchaseForTest that StandInServer
 * then checks over SpringCommManager. The constructor runs before each test, so Init and
 * SetUpIdentifiers reset the manager each time with the same activity and the same two products.
 * The server-checked purchase only finishes while PumpAndDump runs, so that test pumps until the
 * manager stops waiting.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android.App;
using Android.Content;
using Com.Android.Vending.Billing;
using ServerStandIn;
using Spring.Comms;
using SpringIAP;
using SpringIAP.IAPData;
using SpringIAP.IAP_User;
using SpringIAP.Purchase;
using Xunit;

namespace Tests.SpringIAP
{
    [Collection("SpringCommManager")]
    public class PurchaseTests
    {
        // Hands the store's answer on to SpringIAPManager, as MainActivity does.
        class GameActivity : Activity
        {
            /// <summary>
            /// The manager learns the store's result only through this forward, which passes every
            /// call on unchanged.
            /// </summary>
            protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
            {
                SpringIAPManager.Instance.OnActivityResult(requestCode, resultCode, data);
            }
        }

        /// <summary>
        /// Static, so every test and every Init call use one activity.
        /// </summary>
        static readonly GameActivity activity = new GameActivity();

        public PurchaseTests()
        {
            SpringIAPManager.Instance.Init(activity);
            // Lists the products the manager knows. The purchases below name gems with the same
            // PurchaseType given here.
            SpringIAPManager.Instance.SetUpIdentifiers(new List<IAPIndentifier> { new IAPIndentifier("gems", PurchaseType.Consumable), new IAPIndentifier("noads", PurchaseType.NonConsumableOneTime) }, "com.test", "com.test");
        }

        [Fact]
        public void PurchaseAttemptWithoutPaymentEndsNotBought()
        {
            IAPUser user = new IAPUser();
            bool started;
            // With no purchase set up, the attempt starts but ends at once: GetisStillWaiting
            // already reports false, with PlayerCancellled.
            SpringIAPManager.Instance.StartPurchase("gems", PurchaseType.Consumable, out started, user);

            PurchaseState result;
            Assert.True(started);
            Assert.False(SpringIAPManager.Instance.GetisStillWaiting(out result));
            Assert.Equal(PurchaseState.PlayerCancellled, result);
            Assert.Empty(SpringIAPManager.Instance.GetPurchasesThatAreReadyToConsume_ByGame(user));
        }

        [Fact]
        public void RestoreWithNothingOwnedEndsWithNothingRestored()
        {
            IAPUser user = new IAPUser();
            Assert.True(SpringIAPManager.Instance.TryRestorePurchases(user));
            // The test expects one 0.1 s update step to finish the restore. The restored list
            // starts null and is expected back as an empty list.
            SpringIAPManager.Instance.Updatepurchasemanager(0.1f, user);

            bool timedOut;
            List<string> restored = null;
            Assert.False(SpringIAPManager.Instance.IsStillTryingToRestorePurchases(out timedOut, ref restored));
            Assert.False(timedOut);
            Assert.Empty(restored);
        }

        [Fact]
        public void PurchaseMarkedBoughtByTestIsValidatedByServer()
        {
            TcpListener server = StandInServer.Start(0);
            try
            {
                Assert.True(SpringCommManager.Singleton.StartSession(((IPEndPoint)server.LocalEndpoint).Port));
                // Marks gems as bought under this app's package name with the given order and
                // token, so the store reports success and the manager goes on to ask the server.
                InAppBillingService.SetPurchaseForTest(Application.Context.PackageName, "gems", "order-1", "token-1");
                IAPUser user = new IAPUser();
                bool started;
                SpringIAPManager.Instance.StartPurchase("gems", PurchaseType.Consumable, out started, user);
                // Still waiting here because the server's check has not been pumped yet.
                Assert.True(SpringIAPManager.Instance.GetisStillWaiting());

                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                while (SpringIAPManager.Instance.GetisStillWaiting() && watch.Elapsed.TotalSeconds < 10)
                {
                    SpringCommManager.Singleton.PumpAndDump();
                    Thread.Sleep(10);
                }

                // The stand-in server keeps no rules and answers not valid; its answer decides.
                PurchaseState result;
                Assert.False(SpringIAPManager.Instance.GetisStillWaiting(out result));
                Assert.Equal(PurchaseState.RejectedBySpringServer, result);
                // A rejected purchase is logged once as fraudulent and is not handed to the game
                // to consume.
                Assert.Single(user.FraudulentTransactions.entries);
                Assert.Empty(SpringIAPManager.Instance.GetPurchasesThatAreReadyToConsume_ByGame(user));
            }
            finally
            {
                SpringCommManager.Singleton.ForceDisconnect();
                server.Stop();
            }
        }
    }
}
