/*
 * Drives the Android purchase life cycle for an IAPUser: starting a purchase, validating the
 * platform result on the server, retrying validations that could not finish, restoring one-time
 * purchases and sending platform consume requests. The work is asynchronous. AndroidPurchaser
 * calls back into PurchaseResultFromPlatformHolderCallBack, PurchaseResultCallBack and
 * RetryPurchaseResultCallBack, while UpadatePuachaseManager, called every frame, advances
 * timeouts, retries, restores and consumes. The flags IsAlreadyPurchasing, RestoringPurchases and
 * IsRunningRetrys gate each other, so each update drives only one of these activities.
 * WaitingToSave tells the game that user purchase data changed and should be saved.
 */
using System;
using System.Collections.Generic;
using SpringIAP.Purchase.Android;
using Spring;
using Spring.DataBinding.Data;
using SpringIAP.IAP_User;
using SpringIAP.Logger;
using Spring.Comms;

namespace SpringIAP.Purchase
{
	public class SpringPurchaseManager
	{
		/// <summary>
		/// Identifiers of purchases confirmed during the current restore run. The list is cleared
		/// when a restore starts and copied out by SpringIAPManager.
		/// </summary>
		internal List<String> restoredPurchases = new List<String>();

		/// <summary>
		/// Static and set by SpringIAPManager.AddOneTimePurchases, so every instance shares the
		/// last package and application IDs given.
		/// </summary>
		public static String packageID;
		public static String applicationID;

		private AndroidPurchaser androidPurchaser;

		public PurchaseState LastResult = PurchaseState.None;

		public bool RestoringPurchases;
		public bool readyForNextRestore;
		public bool restoreTimeOut;
		private bool WaitingToSave;
		public bool IsAlreadyPurchasing;
		public bool IsWaitingForFenratecServer;
		private bool DidJustTimeOut;
		private bool NoServerConnection;
		/// <summary>
		/// Sum of the DeltaTime values passed to UpadatePuachaseManager. It is reset when a
		/// purchase or restore starts and compared with SpringIAPFlagSettings.ServerTimOutTime.
		/// </summary>
		private float TimeOutTimer;
		private bool IsTryingToRevalidate;
		private string CurrentIdentifier;
		private bool IsRunningRetrys;
		/// <summary>
		/// Cap passed to IAPUser when choosing which unvalidated purchases to retry.
		/// RetryAllUnvalidatedPurchases overwrites it.
		/// </summary>
		private int MaxRetries = 10;

		public SpringPurchaseManager()
		{
			androidPurchaser = new AndroidPurchaser();
		}

		//this is where we name things on android, eg. onetime purchase ids
		public void InitializeIAPIdentifiers (List<String> identifierList)
		{
			IAPData.AvailableIAPData.Initialize (identifierList);


		}
		public void Init (global::Android.App.Activity _mainActivity)
		{
			androidPurchaser.Init (_mainActivity);
		}

		/// <summary>
		/// Ignored while another purchase or revalidation is in flight. The result comes back
		/// through RetryPurchaseResultCallBack, which clears IsAlreadyPurchasing again.
		/// </summary>
		public void tryToVallidatePurchaseOnServer (PurchaseEntry previouslyunvallidatedPurchase, IAPUser iapuser)
		{
			if (IsAlreadyPurchasing) {
				return;
			}
			androidPurchaser.RetryPurchase (previouslyunvallidatedPurchase, RetryPurchaseResultCallBack, iapuser);

			IsAlreadyPurchasing = true;

			// Keeps the entry's first PurchaseData element as the identifier being worked on.
			CurrentIdentifier = previouslyunvallidatedPurchase.PurchaseData [0];
		}

		public void GetAlreadyPurchasedConsumable (IAPUser iapuser)
		{
			androidPurchaser.GetAllPurchasedConsumables (iapuser);
		}

		/// <summary>
		/// BlockedAttemptAsPurchaseInProgress is true when a purchase is already running or when
		/// AndroidPurchaser refuses to start.
		/// </summary>
		public void StartPurchase (string Identifier, PurchaseType type, out bool BlockedAttemptAsPurchaseInProgress, IAPUser iapuser)
		{
			if (IsAlreadyPurchasing) {
				BlockedAttemptAsPurchaseInProgress = true;
				return;
			}

			IsWaitingForFenratecServer = false;
			IsAlreadyPurchasing = true;
			CurrentIdentifier = Identifier;

			// Restarts the timeout clock so a new purchase gets the full ServerTimOutTime.
			TimeOutTimer = 0;

			BlockedAttemptAsPurchaseInProgress = !androidPurchaser.StartPurchase (Identifier, type, PurchaseResultFromPlatformHolderCallBack, iapuser);
		}

		public void RetryAllUnvalidatedPurchases (IAPUser iapuser, int MaxRetryLimit = 10)
		{
			// Starts a retry run only when none is active and the user has entries under the
			// limit. UpadatePuachaseManager then issues the actual retries one at a time.
			if (!IsRunningRetrys && iapuser.CheckHasPurchasesToRetry (MaxRetryLimit)) {
				MaxRetries = MaxRetryLimit;
				IsRunningRetrys = true;
			}
		}

		public bool IsRetryingValidation()
		{
			return IsRunningRetrys;
		}

		public bool AreTherePurchasesReadyToConsume (IAPUser iapuser)
		{
			return iapuser.AreTherePurchasesReadyToConsume ();
		}
	

		public void RetryPurchaseResultCallBack (PurchaseState Result, IAPUser iapuser, PurchaseEntry purchaseentry)
		{
			// The user record is updated first. A server rejection also sends the entry to
			// PlatformConsumePurchase.
			iapuser.ValidateOldPurchaseResult(purchaseentry, Result);

			if (Result == PurchaseState.RejectedBySpringServer)
			{
				PlatformConsumePurchase (purchaseentry, iapuser);
			}

			// Clearing IsTryingToRevalidate lets the next update pick the next entry to retry.
			IsTryingToRevalidate = false;
			WaitingToSave = true;
			IsAlreadyPurchasing = false;

		}

		public bool GetWaitingForSave()
		{
			return WaitingToSave;
		}

		public void SetWaitingToSave(bool waitingToSave)
		{
			WaitingToSave = waitingToSave;
		}

		public void PurchaseResultFromPlatformHolderCallBack(PurchaseState Result, IAPUser iapuser, string[] data)
		{
			// Cancelled and already-owned results skip server validation and go straight to
			// PurchaseResultCallBack with no entry.
			if (Result == PurchaseState.PlayerCancellled || Result == PurchaseState.AlreadyOwned) {
				WaitingToSave = true;
				IsWaitingForFenratecServer = false;
				PurchaseResultCallBack (null, Result, iapuser);
				return;
			}
			PurchaseEntry purchaseentry = iapuser.PlatformHolderReturnedToClient (data);


			WaitingToSave = true;
			IsWaitingForFenratecServer = true;

			// Validates now when connected, or when the user allows a benefit of the doubt.
			// Otherwise it sets IsRunningRetrys so the update loop's retry branch can revalidate
			// later.
			if (SpringCommManager.Singleton.ConnectedToServer || iapuser.CanGiveBenefitOfDoubt())
			{
				DoVallidationonSpringServer (purchaseentry, iapuser);
			}
			else
			{
				IsRunningRetrys = true;
			}

		}

		private void DoVallidationonSpringServer (PurchaseEntry previouslyunvallidatedPurchase, IAPUser iapuser)
		{
			androidPurchaser.ValidatePurchaseFromSpringServer (previouslyunvallidatedPurchase, PurchaseResultCallBack, iapuser);
		}

		/// <summary>
		/// Final step for a purchase or restore result, including the TimeOut that
		/// UpadatePuachaseManager sends. LastResult is what SpringIAPManager.GetisStillWaiting
		/// reports until ClientHasFinishedWaiting resets it.
		/// </summary>
		public void PurchaseResultCallBack(PurchaseEntry PuchaseEntry, PurchaseState Result, IAPUser iapuser)
		{
			LastResult = Result;

			if (Result == PurchaseState.TimeOut)
			{
				DidJustTimeOut = true;
			}
			else if (Result == PurchaseState.NoServerConnection_UnvallidatedSuccess)
			{
				NoServerConnection = true;
			}
				
			if (!IsAlreadyPurchasing &&!IsTryingToRevalidate && !RestoringPurchases)
			{
				if (DidJustTimeOut)
				{
					DidJustTimeOut = false;
				}

				if (NoServerConnection) {
					System.Console.WriteLine("No server connection returned");


				}
			}

			// IAPUser is told before the busy flags are cleared, so the user record already holds
			// the result when callers see the manager idle.
			iapuser.PurchaseCallBackCompleted (PuchaseEntry, Result);

			IsAlreadyPurchasing = false;
			IsTryingToRevalidate = false;
			if (RestoringPurchases) {
				
				// A timeout ends the whole restore run. Otherwise the confirmed identifier is
				// recorded and the next update may request the next restore.
				if (Result == PurchaseState.TimeOut) {
					restoreTimeOut = true;
					RestoringPurchases = false;
					return;
				}

				readyForNextRestore = true;
				restoredPurchases.Add (PuchaseEntry.GetIdentifier ());
			}
		}

		internal void CleanupFailedPlatformConsumeAttempts(IAPUser iapuser)
		{
			// we should never be leaving things in this holder at the beggining of a new session (i.e this is a save corruption fix)
			foreach (PurchaseEntry entry in iapuser.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries)
			{
				// Each leftover entry is passed back to CompletedTransactions.ReturnThisEntry with
				// true as the third argument, unlike the false used for the lookup in
				// UpadatePuachaseManager.
				iapuser.CompletedTransactions.ReturnThisEntry (entry.GetIdentifier (), entry.GetReceipt (), true);
			}
		}

		public void PlatformConsumePurchase (PurchaseEntry entry, IAPUser iapuser)
		{
			// One-time purchases never reach the platform consume call; the user record marks them
			// consumed directly.
			if (SpringIAPManager.Instance.IsOneTimePurchase (entry)) {
				iapuser.ConsumePurchaseOnPlatfromHolderResponse (entry); // one time purchases are immediately consumed at this point
				return;
			}
			

			androidPurchaser.ConsumePurchase (entry, iapuser);
		}

		/// <summary>
		/// Refused while a purchase is running. Otherwise it resets the timeout and the result
		/// list, asks the platform for unconsumed one-time purchases, and lets the next update
		/// request the first restore.
		/// </summary>
		public bool TryRestorePurchases(IAPUser iapuser)
		{
			if (IsAlreadyPurchasing) {
				return false;
			}
			restoreTimeOut = false;
			RestoringPurchases = true;
			TimeOutTimer = 0;
			restoredPurchases.Clear ();
			androidPurchaser.GetUnconsumedOneTimePurchases (iapuser);

			readyForNextRestore = true;
			return true;
		}

		/// <summary>
		/// Clears readyForNextRestore so only one restore is requested until PurchaseResultCallBack
		/// sets it again. A false return from AndroidPurchaser resets the timer for that request,
		/// and a true return ends the restore run.
		/// </summary>
		bool TryRestoreNextPurchase (IAPUser iapuser, Del_PurchaseResultFromPlatformHolderCallBack callback)
		{
			readyForNextRestore = false;
			bool restorebool = androidPurchaser.TryRestoreNextPurchase(iapuser, callback);

			if (!restorebool) {
				TimeOutTimer = 0;
				return restorebool;
			}
			OnPurchaseRestoreEnd ();

			return restorebool;
		}

		public void OnPurchaseRestoreEnd()
		{
			RestoringPurchases = false;
			if (readyForNextRestore) {
				readyForNextRestore = false;
			}
		}

		/// <summary>
		/// Checks branches in priority order: an active purchase, then a restore run, then a retry
		/// run. Platform consume requests go out only when all three are idle. For example, with
		/// ServerTimOutTime 30 and a DeltaTime of 0.5, the 61st call raises TimeOutTimer to 30.5
		/// and reports TimeOut.
		/// </summary>
		public void UpadatePuachaseManager(float DeltaTime, IAPUser iapuser)
		{
			if (IsAlreadyPurchasing) {
				TimeOutTimer += DeltaTime;
				if (TimeOutTimer > SpringIAPFlagSettings.ServerTimOutTime) {
					PurchaseResultCallBack (null, PurchaseState.TimeOut, iapuser);
					return;
				}

			} else if (RestoringPurchases) {
				TimeOutTimer += DeltaTime;
				if (TimeOutTimer > SpringIAPFlagSettings.ServerTimOutTime) {
					restoreTimeOut = true;
					PurchaseResultCallBack (null, PurchaseState.TimeOut, iapuser);
				}

				// do the next restore for all unconsumed purchases
				if (readyForNextRestore) {
					TryRestoreNextPurchase (iapuser, PurchaseResultFromPlatformHolderCallBack);
				}
			} else if (IsRunningRetrys) {
				// Waits for a connection and for the previous revalidation to finish before taking
				// the next entry.
				if (SpringCommManager.Singleton.ConnectedToServer && !IsTryingToRevalidate && !RestoringPurchases) {
					PurchaseEntry entry = iapuser.GetNextPurchasesToRetry (MaxRetries);

					if (entry != null) {
						IsTryingToRevalidate = true;
						tryToVallidatePurchaseOnServer (entry, iapuser);
					} else {
						// When no entry is left under the limit, the retry run ends.
						IsRunningRetrys = false;
						return;
					}
				}
			} else {
				// check if there are any plaform consume requests to send
				if (iapuser.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries.Count > 0)
				{
					// consume those entries
					for (int i = 0; i < iapuser.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries.Count; i++)
					{

						PurchaseEntry entryToCheck = iapuser.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries[i];

						// A non-null lookup means the entry is still listed as a completed
						// transaction, and such entries are not consumed here.
						bool isStillAVerifedPurchase = (iapuser.CompletedTransactions.ReturnThisEntry (entryToCheck.GetIdentifier(), entryToCheck.PurchaseData[1], false) != null);

						if (entryToCheck.platform == GalvoVio.Flags.GetActivePlatform () && !isStillAVerifedPurchase)
                        {
							if (!iapuser.NonConnectedTransactions.entries.Contains(entryToCheck)) // this condition stops reattempt by both the device and the platform holder
                            {
								// Marks the request on the user before sending it, and flags a
								// save so the change is kept.
								iapuser.OnPlatformConsumeRequest (entryToCheck);
								PlatformConsumePurchase (entryToCheck, iapuser);
								WaitingToSave = true;
							}
						}
					}
				}
			}
		}

		public bool GetIsBusy()
		{
			// A running retry, restore or purchase each counts as busy.
			return IsRunningRetrys || RestoringPurchases || IsAlreadyPurchasing;
		}

		public void SetUpCosts(List<string> Identifiers)
		{
			androidPurchaser.GetAllProductsFromStore (Identifiers, PurchaseType.Consumable, false);
		}

		public string GetCurrencyCode (string Identifier)
		{
			return androidPurchaser.GetCurrencyCode (Identifier);
		}

		public string GetCost (string Identifier)
		{
			return androidPurchaser.GetCost (Identifier); 
		}
			
		public void OnAndroidPurchaseSuccess (string purchaseData, AndroidPurchaseResponseCode responseCode)
		{
			androidPurchaser.OnPurchaseSuccess (purchaseData, responseCode);
		}

		public void OnTrimMemory (global::Android.Content.TrimMemory level)
		{
			androidPurchaser.OnTrimMemory (level);
		}

		public void OnResume (global::Android.App.Activity mainActivity)
		{
			androidPurchaser.OnResume (mainActivity);
		}

		public bool CanMakePurchase (PurchaseType type)
		{
			return androidPurchaser.IAPCanBuy (type);
		}


		public delegate void Del_PurchasesRestoredCallback ();
		public delegate void Del_RetryPurchaseResultCallBack(PurchaseState Result, IAPUser iapuser, PurchaseEntry purchaseentry);
		public delegate void Del_PurchaseResultFromPlatformHolderCallBack(PurchaseState Result, IAPUser iapuser, string[] data);
		public delegate void Del_PurchaseResultCallBack (PurchaseEntry purchaseentry, PurchaseState Result, IAPUser iapuser);
		public delegate void Del_RetrieveProductDetailsFromStoreCallback(Dictionary<String, IAPData.IAPObject> products);
		public Del_RetrieveProductDetailsFromStoreCallback _retrieveProductDetailsFromStoreCallback;
		static bool isTestCaseRunning;
	}
}
