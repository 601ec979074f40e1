/*
 * Exposes the in-app purchase system to the game through a lazily created singleton that wraps one
 * SpringPurchaseManager. The game calls Init with its activity, then SetUpIdentifiers to register
 * products and fetch prices. After that it calls Updatepurchasemanager every frame and forwards
 * OnActivityResult, OnResume and OnTrimMemory from Android. Product lists live in static fields,
 * so IsOneTimePurchase answers the same for every instance; most other calls forward to the
 * purchase manager or to the IAPUser passed in. Saving and loading go to the IAPUser, and the V2
 * methods add a version integer in front.
 */
using Android.App;
using System;
using System.IO;
using System.Collections.Generic;
using GalvoVio;
using SpringIAP.Purchase;
using SpringIAP.Purchase.Android;
using Android.Runtime;
using Spring;
using Android.Content;
using Spring.Comms;
using SpringIAP.IAP_User;
using SpringIAP.Logger;

namespace SpringIAP
{
	internal class SpringIAPFlagSettings
	{
		/// <summary>
		/// Timeout compared with the summed DeltaTime in SpringPurchaseManager, for purchases and
		/// restore runs alike.
		/// </summary>
		internal static float ServerTimOutTime = 30f;

		internal static bool RunUnitTest = false;
	}

	public class SpringIAPManager
	{
		private static List<IAPData.IAPIndentifier> iapIdentifiers;

		internal static List<IAPData.IAPIndentifier> OneTimePurchases;
		private SpringPurchaseManager purchasemanager;
        internal static int VersionNumber = 1;
		private static String TAG = "SpringIAPManager";

		private bool isInitialized;
		private bool HasSetUpIndentifiers;

		/// <summary>
		/// Created on first access to Instance. The constructor is public, so separately built
		/// instances get their own purchase manager while sharing the static product lists.
		/// </summary>
		static SpringIAPManager _instance;

		#region Active Region

		public static SpringIAPManager Instance
		{
			get
			{

				if (_instance == null)
				{
					_instance = new SpringIAPManager();
				}
				return _instance;
			}
		}

		public SpringIAPManager ()
		{
			HasSetUpIndentifiers = false;
			purchasemanager = new SpringPurchaseManager();
			isInitialized = false;
		}

		/// <summary>
		/// Only the first call reaches the purchase manager; later calls with another activity are
		/// ignored.
		/// </summary>
		public void Init (Activity mainActivity)
		{
			if (!isInitialized) {
				purchasemanager.Init (mainActivity);
				isInitialized = true;
			}
		}

		public void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			// Handles only results carrying the Google billing request code.
			if (requestCode == AndroidIAPBillingService.GoogleBillingIntentReturnCode) {
				AndroidPurchaseResponseCode AndroidPRC = AndroidPurchaseResponseCode.ERROR;
				string PackageData = null;

				bool WasSuccess = false;
				// Any exception while reading the extras, including a null data intent, turns the
				// result into ERROR with no purchase data.
				try {  
					AndroidPRC = (AndroidPurchaseResponseCode)data.GetIntExtra ("RESPONSE_CODE", 0);
					PackageData = data.GetStringExtra ("INAPP_PURCHASE_DATA");
					string SecondPackageData = data.GetStringExtra ("INAPP_DATA_SIGNATURE");
					WasSuccess = true;
				} catch {
					WasSuccess = false;
				}
					
				if (WasSuccess) {
					purchasemanager.OnAndroidPurchaseSuccess (PackageData, AndroidPRC);
				} else {
					purchasemanager.OnAndroidPurchaseSuccess (PackageData, AndroidPurchaseResponseCode.ERROR);
				}
					
			}
		}

		public void OnTrimMemory (TrimMemory level)
		{
			purchasemanager.OnTrimMemory (level);
		}

		public void OnResume (Activity mainActivity)
		{
			purchasemanager.OnResume (mainActivity);
		}
		#endregion

		#region IAP

		public bool GetWaitingToSave()
		{
            return purchasemanager.GetWaitingForSave();
		}

		public void SetWaitingToSave(bool waitingToSave)
		{
			// this is for all those stupid cases where player had services disconnect.
			purchasemanager.SetWaitingToSave(waitingToSave);
		}

		public bool IsIAPManagerInitialized()
		{
			return isInitialized;
		}

		/// <summary>
		/// Replaces the static product list, requests store prices for every identifier, and
		/// rebuilds the one-time list from it.
		/// </summary>
		public void SetUpIdentifiers (List<IAPData.IAPIndentifier> _Identifiers, String _packageID, String _appID)
		{
			iapIdentifiers = _Identifiers; 

			HasSetUpIndentifiers = true;

			List<string> IdentifierNames = new List<string>();
			for (int i = 0; i < _Identifiers.Count; i++) {
				IdentifierNames.Add(_Identifiers[i].Identifier);
			}

			purchasemanager.SetUpCosts (IdentifierNames);

			AddOneTimePurchases (_packageID, _appID);
		}

		/// <summary>
		/// Plain identifier strings are all registered as Consumable, so this overload always
		/// yields an empty one-time list.
		/// </summary>
		public void SetUpIdentifiers (List<string> Identifiers, String _packageID, String _appID)
		{
			iapIdentifiers = new List<IAPData.IAPIndentifier> ();
			for(int i = 0; i < Identifiers.Count; i++)
			{
				iapIdentifiers.Add(new IAPData.IAPIndentifier(Identifiers[i], PurchaseType.Consumable));
			}

			HasSetUpIndentifiers = true;
			purchasemanager.SetUpCosts (Identifiers);

			AddOneTimePurchases (_packageID, _appID);

		}


		public bool GetIsBusy()
		{
			return purchasemanager.GetIsBusy();
		}


		/// <summary>
		/// Stores the package and application IDs on SpringPurchaseManager and keeps only
		/// NonConsumableOneTime entries, which IsOneTimePurchase searches.
		/// </summary>
		private static void AddOneTimePurchases (String _packageID, String _appID)
		{
			SpringPurchaseManager.packageID = _packageID;
			SpringPurchaseManager.applicationID = _appID;
			OneTimePurchases = new List<IAPData.IAPIndentifier> ();
			for (int i = 0; i < iapIdentifiers.Count; i++) {
				if (iapIdentifiers[i].ptype == PurchaseType.NonConsumableOneTime) {
					OneTimePurchases.Add (iapIdentifiers [i]);
				}
			}
		}

		public bool IsOneTimePurchase (String identifier)
		{
			// Before any SetUpIdentifiers call the list is null, and every identifier counts as
			// not one-time.
			if (OneTimePurchases == null)
			{
				return false;
			}
			foreach (IAPData.IAPIndentifier purchase in OneTimePurchases) {
				if (purchase.Identifier == identifier) {
					if (purchase.ptype == PurchaseType.NonConsumableOneTime) {
						return true;
					}
				}
			}
			return false;
		}

		internal bool IsOneTimePurchase (PurchaseEntry entry)
		{
			if (OneTimePurchases == null)
			{
				return false;
			}
			if (OneTimePurchases != null) {
				foreach (IAPData.IAPIndentifier purchase in OneTimePurchases) {
					if (purchase.Identifier == entry.GetIdentifier()) {
						if (purchase.ptype == PurchaseType.NonConsumableOneTime) {
							return true;
						}
					}
				}
			}
			return false;
		}



		public bool CanMakePurchase (PurchaseType type)
		{
			return purchasemanager.CanMakePurchase (type);
		}

		/// <summary>
		/// Returns an empty string until the manager is initialized and identifiers are set, so
		/// callers get no currency code before prices were requested.
		/// </summary>
		public string GetCurrencyCode(string identifier)
		{
			if (!isInitialized) {
				return "";
			}
			if (!HasSetUpIndentifiers) {
				return "";
			}
			return purchasemanager.GetCurrencyCode(identifier);
		}

		/// <summary>
		/// Returns "..." in place of the price until the manager is ready; that string has no
		/// digit.
		/// </summary>
		public string GetCost (string Identifier)
		{
			if (!isInitialized) {
				return "...";
			}
			if (!HasSetUpIndentifiers) {
				return "...";
			}
			return purchasemanager.GetCost (Identifier);
		}

		/// <summary>
		/// Returns a price the given font can draw. The text before the first digit is taken as the
		/// currency symbol, so "€1.99" splits into "€" and "1.99". If the font lacks a glyph for
		/// the symbol even after loading language characters, the store currency code goes in front
		/// of "1.99" instead. With no digit, as in "...", the whole string is the prefix and the
		/// fallback is the code alone.
		/// </summary>
		public string GetCostString(SpringFont font, string id)
		{
			string scost = GetCost(id);

            int firstNumberIndex = scost.IndexOfAny("1234567890".ToCharArray());
			if (firstNumberIndex < 0)
			{
				firstNumberIndex = scost.Length;
			}
			string currencycode = scost.Substring(0, firstNumberIndex);


			SpringFontCharacter sfc;
			bool success = true;
			foreach (char ch in currencycode) {
				if (!font.SpringFontDictionary.TryGetValue(ch, out sfc))
				{
					success = false;
					break;
				}
			}
			if (success) {
				return scost;
			}
			// if font didn't work, load in the language fonts
			SpringFontUtil.LoadLanguageOnCharacter (font, currencycode, false);

			success = true;
			foreach (char ch in currencycode) {
				if (!font.SpringFontDictionary.TryGetValue(ch, out sfc))
				{
					success = false;
					break;
				}
			}
			if (success) {
				return scost;
			}
			// if we failed that, return to build in currency
			return GetCurrencyCode(id) + scost.Substring(firstNumberIndex);
		}
		#endregion

		public void CheckForPurchasesToConsume(IAPUser iapuser)
		{
			purchasemanager.AreTherePurchasesReadyToConsume(iapuser);
		}

		// check all purchases in non-consumable holder, make sure they're still valid
		public bool TryRestorePurchases(IAPUser iapuser)
		{
			// SetUpIdentifiers must have run first, since OneTimePurchases is read here. With no
			// one-time products, nothing is restored.
			if (OneTimePurchases.Count == 0)
			{
				return false;
			}
			return purchasemanager.TryRestorePurchases(iapuser);
		}

		public bool IsStillTryingToRestorePurchases()
		{
			return (purchasemanager.RestoringPurchases);
		}

		public bool IsStillTryingToRestorePurchases(out bool restoreTimeOut)
		{
			restoreTimeOut = purchasemanager.restoreTimeOut;
			return IsStillTryingToRestorePurchases();
		}

		/// <summary>
		/// Hands back a copy, so later restore results do not change the caller's list.
		/// </summary>
		public bool IsStillTryingToRestorePurchases(out bool restoreTimeOut, ref List<string> restoredPurchases)
		{
			restoredPurchases = new List<string>(purchasemanager.restoredPurchases);
			return IsStillTryingToRestorePurchases(out restoreTimeOut);
		}


		public void CheckPurchasesOnLoad(IAPUser iapuser)
		{
			//check if there are already purchases in the data userdata array
			//every consumable PurchaseEntry should be either in turorial mode consume (complete) or thrown back on server servicing mode cosnume
			GetAlreadyPurchasedConsumables(iapuser);
			//but we do check if there are any still marked incomplete iappackages in server servicing mode that didn't finish
			RetryAllUnconsumedPurchases(iapuser);
			//cleanup waiting for consume platform consume entries that never got a platform response
			CleanupFailedPlatformConsumeAttempts(iapuser);
		}

		void CleanupFailedPlatformConsumeAttempts(IAPUser iapuser)
		{
			purchasemanager.CleanupFailedPlatformConsumeAttempts(iapuser);
		}

		// this function attempts to retry all the validations that previously could not be completed for whatever reason.
		public void RetryAllUnconsumedPurchases(IAPUser iapuser, int MaxRetryLimit = 10)
		{
			purchasemanager.RetryAllUnvalidatedPurchases(iapuser, MaxRetryLimit);
		}

		public bool IsRetryingValidation()
		{
			return purchasemanager.IsRetryingValidation();
		}

		public List<PurchaseEntry> GetPurchasesThatAreReadyToConsume_ByGame(IAPUser iapuser)
		{
			return iapuser.GetPurchasesThatAreReadyToConsume_byGame();
		}

		public bool GiveStuffToPlayer_localConsume(PurchaseEntry PurchaseToConsume, IAPUser iapuser)
		{
			return iapuser.GiveStuffToPlayer_localConsume(PurchaseToConsume);
		}

		public void PlatformConsumePurchase(PurchaseEntry PurchaseToConsume, IAPUser iapuser)
		{
			purchasemanager.PlatformConsumePurchase(PurchaseToConsume, iapuser);
		}


		public void GetAlreadyPurchasedConsumables(IAPUser iapuser)
		{
			purchasemanager.GetAlreadyPurchasedConsumable(iapuser);
		}

		/// <summary>
		/// wasAllowedToStart is false when the platform can't buy this type or when the manager
		/// blocked the attempt.
		/// </summary>
		public void StartPurchase (string Identifier, PurchaseType type, out bool wasAllowedToStart, IAPUser iapuser)
		{
			if (CanMakePurchase (type)) {
				bool BlockAttempt;
				purchasemanager.StartPurchase (Identifier, type, out BlockAttempt, iapuser);
				wasAllowedToStart = !BlockAttempt;
			} else {
				wasAllowedToStart = false;
			}
		}

		/// <summary>
		/// True while a purchase is still running. Result holds the last outcome until
		/// ClientHasFinishedWaiting resets it to None.
		/// </summary>
		public bool GetisStillWaiting (out PurchaseState Result)
		{
			Result = purchasemanager.LastResult;

			return purchasemanager.IsAlreadyPurchasing;
		}

		public bool GetisStillWaiting ()
		{
			return purchasemanager.IsAlreadyPurchasing;
		}

		public void ClientHasFinishedWaiting ()
		{
			purchasemanager.LastResult = PurchaseState.None;
		}

		public void Updatepurchasemanager (float DeltaTime, IAPUser iapuser)
		{
            purchasemanager.UpadatePuachaseManager (DeltaTime, iapuser);
		}

		/// <summary>
		/// Writes VersionNumber before the user data, and LoadSpringIAPManagerV2 reads it first.
		/// The waiting-to-save flag is cleared because the data is being written now.
		/// </summary>
		public void SaveSpringIAPManagerV2(Writer writer, IAPUser iapuser)
		{
			// this should only be called by SaveGame() at the moment
			// shouldn't need to any data for the IAPmanager
			writer.WriteInt ("i", VersionNumber);
			SpringIAPManager.Instance.SetWaitingToSave (false);

			iapuser.SaveIAPUser (writer);
		}

		public void SaveSpringIAPManagerV2(BinaryWriter writer, IAPUser iapuser)
		{
			// this should only be called by SaveGame() at the moment
			// shouldn't need to any data for the IAPmanager
			writer.Write (VersionNumber);
			SpringIAPManager.Instance.SetWaitingToSave (false);

			iapuser.SaveIAPUser (writer);
		}

		/// <summary>
		/// Both old save entry points throw, so callers must switch to the V2 methods.
		/// </summary>
		public void SaveSpringIAPManager(Writer writer, IAPUser iapuser)
        {
            throw new System.Exception("MUST UPDATE GAME TO CALL NEW SAVE - see above");
        }

        public void SaveSpringIAPManager(BinaryWriter writer, IAPUser iapuser)
        {
            throw new System.Exception("MUST UPDATE GAME TO CALL NEW SAVE - see above");
        }

		/// <summary>
		/// Reads user data with no version field in front, so it matches data written without one,
		/// not V2 saves.
		/// </summary>
		public void LoadSpringIAPManager(Reader reader, IAPUser iapuser)
		{
			// this should only be called by LoadGame() at the moment
			iapuser.LoadIAPUser (reader);
		}

		public void LoadSpringIAPManager(BinaryReader reader, IAPUser iapuser)
		{
			// this should only be called by LoadGame() at the moment
			iapuser.LoadIAPUser (reader);
		}

		public void LoadSpringIAPManagerV2(Reader reader, IAPUser iapuser)
		{
			int version = 0;
			// The version is read only to move past it; its value is not used.
			reader.ReadInt ("i", ref version);

			// this should only be called by LoadGame() at the moment
			iapuser.LoadIAPUser (reader);
		}

		public void LoadSpringIAPManagerV2(BinaryReader reader, IAPUser iapuser)
		{
			// Reads the version integer and discards it, so the reader is positioned at the user
			// data written by the V2 save.
			reader.ReadInt32 ();
			// this should only be called by LoadGame() at the moment
			iapuser.LoadIAPUser (reader);
		}	


		#region LOGTHING
		public int CheckLog(ref List<string> log, bool clearlog = true)
		{
			return IAPLogger.Instance.CheckLog(ref log, clearlog);
		}

		#endregion

	}


}
