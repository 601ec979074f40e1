/*
 * Keeps an ordered list of purchase entries, deduplicated on add by identifier and receipt, with
 * lookup, removal, per-platform counting and retry selection over it. An owner moves an entry
 * between sets by taking it from one with ReturnThisEntry or TryToRemoveThisEntry and giving it to
 * another with AddNewEntry. Saving writes a count followed by each entry, in a keyed Writer form
 * or a BinaryWriter form, and loading replaces the list outright.
 */
using System.Collections.Generic;
using GalvoVio;
using System.IO;

namespace SpringIAP.IAP_User
{
    public class PurchaseSet
    {
        public List<PurchaseEntry> entries;
        private object entriesLock;

        /// <summary>
        /// Used to hold a bunch of type of items that a sure real
        /// </summary>
        public PurchaseSet()
        {
            entries = new List<PurchaseEntry>();
            entriesLock = new object();
        }

        public void AddNewEntry(string[] data)
        {
            AddNewEntry(new PurchaseEntry(data));
        }

        /// <summary>
        /// Returns false and leaves the list unchanged when an entry with the same identifier and
        /// receipt is already present. Platform is not compared here, unlike in
        /// CheckDuplicate(PurchaseEntry), so the same receipt from two platforms is stored only
        /// once.
        /// </summary>
        public bool AddNewEntry(PurchaseEntry Entry)
        {
            bool alreadyExists = false;

            //check if we are trying to add one thats already in here
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] == Entry.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier]
                    && entries[i].PurchaseData[(int)PurchaseDataType.RecieptID] == Entry.PurchaseData[(int)PurchaseDataType.RecieptID])
                {
                    alreadyExists = true;
                    break;
                }
            }

            if (!alreadyExists)
            {
                entries.Add(Entry);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches on identifier, receipt and platform. It scans backwards and removes only the
        /// first match it finds, which is the last one in the list, then reports whether anything
        /// was removed.
        /// </summary>
        public bool TryToRemoveThisEntry(PurchaseEntry entry)
        {

            for(int i = entries.Count -1; i > -1; i --)
            {
                if (entry.CheckDuplicate(entries[i]))
                {
                    entries.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Matches on identifier alone, so any receipt for that product, on any platform, counts as
        /// a hit.
        /// </summary>
        public bool HasThisPurchase(string purchaseIdentifier)
        {
            for (int i = entries.Count - 1; i > -1; i--)
            {
                if (entries[i].GetIdentifier() == purchaseIdentifier)
                {
                    return true;
                }
            }

            return false;
        }

        public PurchaseEntry ReturnThisEntry(PurchaseEntry entry, bool alsoRemoveFromList)
        {
            return ReturnThisEntry(entry.GetIdentifier(), entry.GetReceipt(), alsoRemoveFromList);
        }

        /// <summary>
        /// Returns the first entry matching identifier and receipt on any platform, or null. When
        /// the entry is removed inside the foreach, the method returns at once, so the enumerator
        /// is never advanced after the list changes.
        /// </summary>
        public PurchaseEntry ReturnThisEntry(string Identifier, string Reciept, bool AlsoRemoveFromList)
        {

            foreach(PurchaseEntry entry in entries)
            {
                if (entry.CheckDuplicate(Identifier, Reciept))
                {
                    if(AlsoRemoveFromList)
                    {
                        entries.Remove(entry);
                    }

                    return entry;
                }
            }

            return null;
        }

        public int GetCountForThisPlatform()
        {
            int count = 0;

            GalvoVio.PlatformName curplatform = Flags.GetActivePlatform();


            for (int i = 0; i < entries.Count; i++)
            {
                if (curplatform == entries[i].platform)
                {
                    count++;
                }
            }

            return count;
        }


        /// <summary>
        /// Picks the first entry in list order that is on the active platform and has fewer than
        /// MaxRetries attempts. With MaxRetries at 10, an entry at 9 attempts is returned and one
        /// at 10 is skipped.
        /// </summary>
        public PurchaseEntry GetNextPurchasesToRetry(int MaxRetries)
        {

            GalvoVio.PlatformName curplatform = Flags.GetActivePlatform();

            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].AttemptsToVallidate < MaxRetries && curplatform == entries[i].platform)
                {
                    return entries[i];
                }
            }

            return null;
        }

        public void SavePurchaseSet(Writer writer)
        {
            writer.WriteInt("s", entries.Count);
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].SaveThisPurchaseEntry(writer);
            }
        }

        /// <summary>
        /// Writes at most 20 entries. With 25 entries the count written is 20 and entries 5 to 24
        /// are saved, so the oldest are dropped and the newest are kept.
        /// </summary>
        public void SavePurchaseSet(BinaryWriter binarywriter)
        {
            if(entries.Count > 20)
            {
                binarywriter.Write(20);
                for(int i = entries.Count - 20; i < entries.Count; ++i)
                {
                    entries[i].SaveThisPurchaseEntry(binarywriter);
                }
            }
            else
            {
                binarywriter.Write(entries.Count);
                for (int i = 0; i < entries.Count; i++)
                {
                    entries[i].SaveThisPurchaseEntry(binarywriter);
                }
            }
        }

        /// <summary>
        /// Lists of 20 or fewer entries go through AddNewEntry and lose identifier-and-receipt
        /// duplicates. Larger lists, which the uncapped keyed save can produce, are appended as
        /// read without that check.
        /// </summary>
        public void LoadPurchaseSet(Reader reader)
        {
            int size = 0;
            entries = new List<PurchaseEntry>();
            reader.ReadInt("s", ref size);
            for (int i = 0; i < size; i++)
            {
                PurchaseEntry entry = new PurchaseEntry(reader);
                if (size <= 20)
                {
                    AddNewEntry(entry);
                }
                else
                {
                    entries.Add(entry);
                }
                
            }
        }

        public void LoadPurchaseSet(BinaryReader binaryreader)
        {
            entries = new List<PurchaseEntry>();
            int numentries = binaryreader.ReadInt32();
            for (int i = 0; i < numentries; i++)
            {
                PurchaseEntry entry = new PurchaseEntry(binaryreader);
                if (numentries <= 20)
                {
                    AddNewEntry(entry);
                }
                else
                {
                    entries.Add(entry);
                }
            }
        }
    }
}
