using GalvoVio;
using System.IO;

namespace SpringIAP.IAP_User
{
    /// <summary>
    /// Index into PurchaseData. Count is the array length, 3.
    /// </summary>
    public enum PurchaseDataType
    {
        PurchaseIdentifier = 0,
        RecieptID,
        PurchaseToken,
        Count
    }

    public class PurchaseEntry
    {
        /// <summary>
        /// Set from the active platform at construction. The load methods overwrite it with the
        /// saved value.
        /// </summary>
        public PlatformName platform;

        /// <summary>
        /// Not saved or loaded, so it is zero again after every restart.
        /// </summary>
        public int AttemptsToVallidate;

        // this is an array of strings that has information specific to the type of purchase which 
        // is being processed and need to be recorded/retired later on

        // element 0 - PurchaseIdentifier : this for instance would be the SKU code for Google Purchases and for other platforms, an 
        // associated equivalent. Basically it's an identifier that is unique to the type of IAP product that is being purchased.
        // Thus if we were purchaseing a 100 coipns coibnpacj, the SKU code would uniquely Identify the coupons.

        // element 1 - Receipt identifier : Not sure why but it seems like last field is expected to be UNIQUE identifier for 
        // the purchase receipt. Perhaps receipts can be linked with further idnetifyers if something went wrong on the 
        // fulfillment of IAP order. This is set once and then never changed

        // * AlsoAPurchaseToken for android uses this info as it records the purchase entry receeipt differently when the 
        // game is being re-verified
        public string[] PurchaseData;


        /// <summary>
        /// With fewer than two elements the array index throws before the explicit check is
        /// reached. Elements past the third are ignored.
        /// </summary>
        public PurchaseEntry(string[] data)
        {
            platform = Flags.GetActivePlatform();
            PurchaseData = new string[(int)PurchaseDataType.Count];
            PurchaseData[0] = data[0];
            PurchaseData[1] = data[1];

            if (data.Length < 3)
            {
                throw new System.Exception("Purchase token not passed in! Google needs it");
            }
            
            PurchaseData[2] = data[2];
        }

        public PurchaseEntry(Reader reader)
        {
            platform = Flags.GetActivePlatform();
            LoadThisPurchaseEntry(reader);
        }

        public PurchaseEntry(BinaryReader reader)
        {
            platform = Flags.GetActivePlatform();
            LoadThisPurchaseEntry(reader);
        }

        public string GetIdentifier()
        {
            return PurchaseData[(int)PurchaseDataType.PurchaseIdentifier];
        }

        public string GetReceipt()
        {
            return PurchaseData[(int)PurchaseDataType.RecieptID];
        }
        
        /// <summary>
        /// Compares identifier and receipt only. Unlike the overload that takes an entry, it does
        /// not compare platform.
        /// </summary>
        public bool CheckDuplicate(string _Identifier, string _Reciept)
        {
            return PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] == _Identifier && PurchaseData[(int)PurchaseDataType.RecieptID] == _Reciept;
        }

        public bool CheckDuplicate(PurchaseEntry entry)
        {
            return PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] == entry.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] && PurchaseData[(int)PurchaseDataType.RecieptID] == entry.PurchaseData[(int)PurchaseDataType.RecieptID]
                && entry.platform == platform;
        }


        public void SaveThisPurchaseEntry(Writer writer)
        {
            writer.WriteInt("s", (int)platform);
            // The length prefix lets the loader size the array. It equals PurchaseData.Length for
            // entries built from data.
            writer.WriteInt("s", (int)PurchaseDataType.Count);
            for (int i = 0; i < PurchaseData.Length; i++)
            {
                writer.WriteString("s", PurchaseData[i]);
            }
        }

        public void SaveThisPurchaseEntry(BinaryWriter binarywriter)
        {
            binarywriter.Write((int)platform);
            binarywriter.Write((int)PurchaseDataType.Count);
            for (int i = 0; i < PurchaseData.Length; i++)
            {
                // BinaryWriter.Write(string) throws ArgumentNullException for null, so every slot
                // must hold a string.
                binarywriter.Write(PurchaseData[i]);
            }
        }


        void LoadThisPurchaseEntry(Reader reader)
        {
            int thisplatform = 0;
            reader.ReadInt("s", ref thisplatform);
            platform = (PlatformName)thisplatform;

            int arraylength = 0;
            reader.ReadInt("s", ref arraylength);

            // The array size comes from the saved prefix, so an entry keeps whatever length it was
            // saved with.
            PurchaseData = new string[arraylength];
            for (int i = 0; i < arraylength; i++)
            {
                reader.ReadString("s", ref PurchaseData[i]);
            }
        }

        void LoadThisPurchaseEntry(BinaryReader binaryreader)
        {
            platform = (PlatformName)binaryreader.ReadInt32();

            int arraylength = binaryreader.ReadInt32();

            PurchaseData = new string[arraylength];
            for (int i = 0; i < arraylength; i++)
            {
                PurchaseData[i] = binaryreader.ReadString();
            }
        }
    }

}
