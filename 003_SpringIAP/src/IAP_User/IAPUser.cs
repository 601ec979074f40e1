using System;
using System.Collections.Generic;
using System.IO;

using GalvoVio;
using SpringIAP.Logger;
using SpringIAP.Purchase;

namespace SpringIAP.IAP_User
{
    /// <summary>
    /// Moves each purchase through a set of lists: failed, which is awaiting validation;
    /// non-connected, which is unvalidated because there was no server; unconsumed, which is ready
    /// for the game; waiting for platform consumption; completed; and fraudulent. An entry is
    /// identified by its identifier plus its receipt.
    /// </summary>
    public class IAPUser
    {
        //we have new transiendPurchases that may be uncomsumed
        // but maybe not verified
        //so we merge these with the transactions set we already have
        //then use the new Merged Failures and completed lists to use 
        //in the game successfully in the same way
        public static PurchaseSet TransientUnconsumedPurchases = new PurchaseSet();

        public PurchaseSet FailedTransactions;
        public PurchaseSet UncomsumedTransactions;
        public PurchaseSet NonConnectedTransactions;
        public PurchaseSet CompletedTransactions_WaitingForConsumptionFromPlatformHolder;
        public PurchaseSet CompletedTransactions;
        public PurchaseSet FraudulentTransactions;

        /// <summary>
        /// Saved and loaded with the lists so it survives restarts.
        /// </summary>
        private int NumberOfUnvalidatedSuccessPurchases;
        public int NumUnvalidatedSuccesses { get { return NumberOfUnvalidatedSuccessPurchases; } }
        private bool IsThisFuckerAHacker;
      
      
        public IAPUser()
        {
            CompletedTransactions = new PurchaseSet();
            FailedTransactions = new PurchaseSet();
            UncomsumedTransactions = new PurchaseSet();
            NonConnectedTransactions = new PurchaseSet();
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder = new PurchaseSet();
            FraudulentTransactions = new PurchaseSet();
        }

        /// <summary>
        /// True only while no purchase has been rejected and none is held as unvalidated.
        /// </summary>
        public bool CanGiveBenefitOfDoubt()
        {
            return FraudulentTransactions.entries.Count == 0 && NonConnectedTransactions.entries.Count == 0;
        }

        /// <summary>
        /// 1. Platform has returned something to the clients, so lets take that
        /// and put back in a failed failed queue
        /// 
        /// so here its assumed the clients is checking for 
        /// failed transaction
        /// 
        /// this should only be called once per boot, as they should be saved and reloaded
        /// if we exit out the game for anyreason
        /// 
        /// 
        /// </summary>
        public PurchaseEntry PlatformHolderReturnedToClient(String[] data)
        {
            // The PurchaseEntry constructor throws when data has fewer than three elements. The
            // entry is tagged with the active platform.
            PurchaseEntry newPEntry = new PurchaseEntry(data);
            // AddNewEntry skips an entry with the same identifier and receipt, so a repeated
            // report does not add a second copy.
            FailedTransactions.AddNewEntry(newPEntry);
            return newPEntry;
        }

        /// <summary>
        /// once we have received a responce from the either the platform holder or validation server
        /// we clear out eaither the failed or unvalidate successes
        /// 
        /// result is only success if the sprint server has verified it,
        /// NoServerConnection_UnvallidatedSuccess is only reutrned if the game is not connected
        /// </summary>
        public void PurchaseCallBackCompleted(PurchaseEntry PuchaseEntry, PurchaseState Result)
        {
            // Any other PurchaseState leaves every list unchanged.
            switch(Result)
            {
                case PurchaseState.PurchaseSuccess:

                    bool thisPurchaseWasWaitingForAValidation = false;
                    // Removing the entry from the failed and non-connected lists before adding it
                    // to unconsumed keeps it in a single list.
                    if( FailedTransactions.ReturnThisEntry(PuchaseEntry.PurchaseData[0], PuchaseEntry.PurchaseData[1], true) != null)
                    {
                        thisPurchaseWasWaitingForAValidation = true;
                    }

                    if (NonConnectedTransactions.ReturnThisEntry(PuchaseEntry.PurchaseData[0], PuchaseEntry.PurchaseData[1], true) != null)
                    {
                        NumberOfUnvalidatedSuccessPurchases--;
                        thisPurchaseWasWaitingForAValidation = true;
                    }

                    // Added even if the entry was in neither list, so a freshly validated purchase
                    // becomes ready for the game.
                    UncomsumedTransactions.AddNewEntry(PuchaseEntry);
                    break;

                case PurchaseState.NoServerConnection_UnvallidatedSuccess:
                 
                    //add to the NonConnectedTransactions
                    NonConnectedTransactions.AddNewEntry(PuchaseEntry);

                    //only the first unvalidated purchase of a user without fraud gets the benefit of the doubt
                    if (NonConnectedTransactions.entries.Count <= 1 && FraudulentTransactions.entries.Count == 0)
                    {
                        // The count already includes this entry, so <= 1 means it is the only
                        // unvalidated one. A second unvalidated purchase stays only in
                        // NonConnectedTransactions until the server confirms it.
                        UncomsumedTransactions.AddNewEntry(PuchaseEntry);
                    }
                    break;

                case PurchaseState.RejectedBySpringServer:

                    // add to the fradulent transactions and purchase is then taken away;
                    FraudulentTransactions.AddNewEntry(PuchaseEntry);
                    // Saved with the user. It is cleared only in ValidateOldPurchaseResult, once
                    // the unvalidated count reaches zero.
                    IsThisFuckerAHacker = true;
                    break;
              


            }
        }

        /// <summary>
        /// 1. client requests if there are are any outstanding purchases to be consumed
        /// sshit we have to check transient transaction that may need merging.
        /// </summary>
        public bool AreTherePurchasesReadyToConsume()
        {

            //first check transiend - this could actually be go because we'll just use the old code
            int ifoundDupes = 0;

            // Transient entries from another platform are never counted as duplicates, so they
            // alone can make this return true.
            GalvoVio.PlatformName thisplatform = Flags.GetActivePlatform();

            if(TransientUnconsumedPurchases.entries.Count > 0)
            {
                for(int t = 0; t < TransientUnconsumedPurchases.entries.Count; t++)
                {
                    if (thisplatform == TransientUnconsumedPurchases.entries[t].platform)
                    {
                        for (int c = 0; c < this.CompletedTransactions.entries.Count; c++)
                        {
                            if (CompletedTransactions.entries[c].CheckDuplicate(TransientUnconsumedPurchases.entries[t]))
                            {
                                ifoundDupes++;
                            }
                        }
                    }
                }
            }

            // True if any transient entry is not yet matched in CompletedTransactions. For
            // example, 3 transient entries with 2 matches gives 2 < 3. The transient entries are
            // not moved here.
            if(TransientUnconsumedPurchases.entries.Count > 0 && ifoundDupes < TransientUnconsumedPurchases.entries.Count)
            {
                return true;
            }

            // Counts only the unconsumed entries of the active platform.
            return this.UncomsumedTransactions.GetCountForThisPlatform() > 0;
        }

        /// <summary>
        /// 2. take from the updated merge, these are supposed to be waitingfor a consumption
        /// </summary>
        public List<PurchaseEntry> GetPurchasesThatAreReadyToConsume_byGame()
        {
            if(this.UncomsumedTransactions.entries.Count > 0)
            {
                List<PurchaseEntry> thisplatformonly = new List<PurchaseEntry>();
                for (int i = 0; i < UncomsumedTransactions.entries.Count; i++)
                {
                    if(UncomsumedTransactions.entries[i].platform == GalvoVio.Flags.GetActivePlatform())
                    {
                        thisplatformonly.Add(this.UncomsumedTransactions.entries[i]);
                    }
                }

                return thisplatformonly;
            }

            // Only reached when the list is empty. This returns the live list, not a copy.
            return this.UncomsumedTransactions.entries;
        }

        /// <summary>
        /// 3. when there is a reply from the game, move everything to the completed transactions
        /// even though we should have to wait for the responce from the platform provider
        /// </summary>
        public bool GiveStuffToPlayer_localConsume(PurchaseEntry PurchaseToConsume)
        {
            bool isthisanonconsumable = SpringIAPManager.Instance.IsOneTimePurchase(PurchaseToConsume);

            // Removed from unconsumed before the duplicate checks, so a repeat call finds no
            // receipt and a consumable returns false.
            PurchaseEntry receipt = UncomsumedTransactions.ReturnThisEntry(PurchaseToConsume.PurchaseData[0], PurchaseToConsume.PurchaseData[1], true);

            //now we have to check the receipt could have been
            //tried to be proccessed twice -
            // even for noncomsumables - but first replay comes after..
            if (isthisanonconsumable)
            {
                //so always return success for an anonconsumable - dont worry about the duplications
                if (!this.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.HasThisPurchase(PurchaseToConsume.GetIdentifier()) &&
                    !this.CompletedTransactions.HasThisPurchase(PurchaseToConsume.GetIdentifier()))
                {
                    // Non-consumables are matched by identifier alone, not by receipt. True is
                    // returned even when the product was already granted.
                    CompletedTransactions_WaitingForConsumptionFromPlatformHolder.AddNewEntry(receipt);
                }
                return true;
            }
            else
            {
                //but now normal comsumables... have to be careful of the duplciations so we check
                //if it has this to stop duplcaitions of comsumables

                bool foundadupe = false;

                // Consumables are matched by identifier and receipt without removal. The same
                // product bought twice with different receipts is therefore granted twice.
                if (this.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.ReturnThisEntry(PurchaseToConsume.PurchaseData[0], PurchaseToConsume.PurchaseData[1], false) != null)
                {
                    foundadupe = true;
                }
                if(this.CompletedTransactions.ReturnThisEntry(PurchaseToConsume.PurchaseData[0], PurchaseToConsume.PurchaseData[1], false) != null)
                {
                    foundadupe = true;
                }

                //it's not adupe so now lets move it to the
                if (receipt != null && !foundadupe)
                {
                    CompletedTransactions_WaitingForConsumptionFromPlatformHolder.AddNewEntry(receipt);
                    // True tells the caller to grant the purchase. False means it was already
                    // handled or was not unconsumed.
                    return true;
                }
                else
                {
                    //return do nothing already have it.
                    return false;
                }
            }
        }

        /// <summary>
        /// Platform holder sends through the responce for validations
        /// but the game can decide when to delete
        /// deal with no connection cases.
        /// </summary>
        public void ValidateOldPurchaseResult(PurchaseEntry purchaseEntry, PurchaseState result)
        {
            // Success moves the entry from non-connected or failed to unconsumed. Rejection moves
            // it from failed to fraudulent. Any other result adds one validation attempt.
            if(result == PurchaseState.PurchaseSuccess)
            {
                bool isinNoConnectionList = NonConnectedTransactions.TryToRemoveThisEntry(purchaseEntry);

                //player has managed to recover a non faild thingamajig
                if(isinNoConnectionList)
                {
                    UncomsumedTransactions.AddNewEntry(purchaseEntry);
                    NumberOfUnvalidatedSuccessPurchases--;

                    if (NumberOfUnvalidatedSuccessPurchases == 0)
                    {
                        // The flag resets only once the unvalidated count is back to zero.
                        IsThisFuckerAHacker = false;
                    }
                }

                // Skipped when the entry was already added from the non-connected list.
                if (FailedTransactions.TryToRemoveThisEntry(purchaseEntry) && !isinNoConnectionList)
                {
                    UncomsumedTransactions.AddNewEntry(purchaseEntry);
                }

            }
            else if(result == PurchaseState.RejectedBySpringServer)
            {
                // Only entries in the failed list become fraudulent. A rejected entry held in
                // another list stays where it is.
                if (FailedTransactions.TryToRemoveThisEntry(purchaseEntry))
                {
                    FraudulentTransactions.AddNewEntry(purchaseEntry);
                    IsThisFuckerAHacker = true;
                }
            }
            else
            {
                // This counts toward maxRetries only if purchaseEntry is the same instance held in
                // the list, as GetNextPurchasesToRetry returns.
                purchaseEntry.AttemptsToVallidate++;
            }
        }

        /// <summary>
        /// Looks only at failed entries of the active platform with fewer than maxRetries attempts.
        /// Non-connected entries are not considered here.
        /// </summary>
        public bool HasPurchasesWaitingForValidation(int maxRetries = 10)
        {

            GalvoVio.PlatformName curplat = Flags.GetActivePlatform();

            foreach (PurchaseEntry entry in FailedTransactions.entries)
            {
                if (entry.AttemptsToVallidate < maxRetries && entry.platform == curplat)
                {
                    return true;
                }
            }

            return false;
        }

        public bool CheckHasPurchasesToRetry(int MaxRetries)
        {
            // The merge runs first so that transient purchases count as retry candidates.
            MergeTransientToFailed();

            return this.HasPurchasesWaitingForValidation(MaxRetries);
        }

        /// <summary>
        /// Consumable transient purchases go to the failed list. If one matches a completed,
        /// waiting or fraudulent entry, it is removed from completed and placed in waiting instead.
        /// Non-consumables are dropped.
        /// </summary>
        void MergeTransientToFailed()
        {
            if (TransientUnconsumedPurchases.entries.Count > 0)
            {
                foreach (PurchaseEntry entry in TransientUnconsumedPurchases.entries)
                {
                    //its not one of these - they are done automaticaly
                    if (!SpringIAPManager.Instance.IsOneTimePurchase(entry))
                    {
                        if (!IsThisPurchaseInAnotherList(entry))
                        {
                            FailedTransactions.AddNewEntry(entry);
                        }
                        else
                        {
                            //remove it from the completed Transactions as we handle it differently here
                            CompletedTransactions.ReturnThisEntry(entry, true);
                            //add it to the Wadting to be consumption
                            CompletedTransactions_WaitingForConsumptionFromPlatformHolder.AddNewEntry(entry);
                        }
                    }
                }

                // Cleared after the loop rather than inside it, because changing a list during
                // foreach throws.
                TransientUnconsumedPurchases.entries.Clear();
            }
        }

        /// <summary>
        /// Uses CheckDuplicate, so an entry from another platform never counts as present.
        /// </summary>
        bool IsThisPurchaseInAnotherList(PurchaseEntry entry)
        {
            for(int i = 0; i < CompletedTransactions.entries.Count; i ++)
            {
                if(CompletedTransactions.entries[i].CheckDuplicate(entry))
                {
                    return true;
                }
            }

            for (int i = 0; i < CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries.Count; i++)
            {
                if (CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries[i].CheckDuplicate(entry))
                {
                    return true;
                }
            }

            for (int i = 0; i < FraudulentTransactions.entries.Count; i++)
            {
                if (FraudulentTransactions.entries[i].CheckDuplicate(entry))
                {
                    return true;
                }
            }

            return false;
        }

        public PurchaseEntry GetNextPurchasesToRetry(int MaxRetries)
        {
            // Failed entries come first. Non-connected entries are retried only when no failed
            // entry is eligible.
            PurchaseEntry retEntry = FailedTransactions.GetNextPurchasesToRetry(MaxRetries);

            if (retEntry == null)
            {
                retEntry = NonConnectedTransactions.GetNextPurchasesToRetry(MaxRetries);
            }

            return retEntry;
        }

        /// <summary>
        /// Platform Cosumption process went ok so Remove from here and save
        /// </summary>
        public bool OnPlatformConsumeRequest(PurchaseEntry PurchaseToConsume)
        {
            // Copies the entry into completed without removing it from waiting, so it sits in both
            // lists until ConsumePurchaseOnPlatfromHolderResponse removes it.
            PurchaseEntry thisPEntry = this.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.ReturnThisEntry(PurchaseToConsume.PurchaseData[0], PurchaseToConsume.PurchaseData[1], false);

            if(thisPEntry != null)
            {
                CompletedTransactions.AddNewEntry(thisPEntry);
                return true;
            }

            //we are not able to find this purchase so it must be a duplicate?
            return false;
        }


        /// <summary>
        /// Removes the entry from waiting and returns true. A second call for the same purchase
        /// returns false.
        /// </summary>
        public bool ConsumePurchaseOnPlatfromHolderResponse(PurchaseEntry PurchaseToConsume)
        {
            PurchaseEntry thisPEntry = this.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.ReturnThisEntry(PurchaseToConsume.PurchaseData[0], PurchaseToConsume.PurchaseData[1], true);
            if (thisPEntry != null)
            {
                return true;
            }

            //we are not able to find this purchase so it must be a duplicate?
            return false;
        }


        /// <summary>
        /// Write order must match LoadIAPUser(Reader): flag, count, then the six sets in this
        /// order.
        /// </summary>
        public void SaveIAPUser(Writer writer)
        {

            writer.WriteBool("s", this.IsThisFuckerAHacker);
            writer.WriteInt("s", NumberOfUnvalidatedSuccessPurchases);
            
            CompletedTransactions.SavePurchaseSet(writer);
            FailedTransactions.SavePurchaseSet(writer);
            UncomsumedTransactions.SavePurchaseSet(writer);
            NonConnectedTransactions.SavePurchaseSet(writer);
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder.SavePurchaseSet(writer);
            FraudulentTransactions.SavePurchaseSet(writer);
        }

        /// <summary>
        /// Must match LoadIAPUser(BinaryReader). On this path each set keeps only its last 20
        /// entries.
        /// </summary>
        public void SaveIAPUser(BinaryWriter binarywriter)
        {
            binarywriter.Write(this.IsThisFuckerAHacker);
            binarywriter.Write(NumberOfUnvalidatedSuccessPurchases);

            CompletedTransactions.SavePurchaseSet(binarywriter);
            FailedTransactions.SavePurchaseSet(binarywriter);
            UncomsumedTransactions.SavePurchaseSet(binarywriter);
            NonConnectedTransactions.SavePurchaseSet(binarywriter);
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder.SavePurchaseSet(binarywriter);
            FraudulentTransactions.SavePurchaseSet(binarywriter);
        }
        public void LoadIAPUser(Reader reader)
        {
            reader.ReadBool("s", ref IsThisFuckerAHacker);
            reader.ReadInt("s", ref NumberOfUnvalidatedSuccessPurchases);
            CompletedTransactions.LoadPurchaseSet(reader);
            FailedTransactions.LoadPurchaseSet(reader);
            UncomsumedTransactions.LoadPurchaseSet(reader);
            NonConnectedTransactions.LoadPurchaseSet(reader);
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder.LoadPurchaseSet(reader);
            FraudulentTransactions.LoadPurchaseSet(reader);
        }
        public void LoadIAPUser(BinaryReader binaryreader)
        {
            this.IsThisFuckerAHacker = binaryreader.ReadBoolean();
            NumberOfUnvalidatedSuccessPurchases = binaryreader.ReadInt32();
            CompletedTransactions.LoadPurchaseSet(binaryreader);
            FailedTransactions.LoadPurchaseSet(binaryreader);
            UncomsumedTransactions.LoadPurchaseSet(binaryreader);
            NonConnectedTransactions.LoadPurchaseSet(binaryreader);
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder.LoadPurchaseSet(binaryreader);
            FraudulentTransactions.LoadPurchaseSet(binaryreader);
        }
    }
}
