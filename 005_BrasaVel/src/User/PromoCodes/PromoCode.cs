using System;
using System.IO;

namespace BrasaVel.User.PromoCodes
{
    /// <summary>
    /// One promo code as held on the device: the code string, what it grants, and two flags that
    /// decide whether it is offered again or retried.
    /// </summary>
    public class PromoCode
    {
        public String Code;
        public String PayLoad;
        public Boolean Used = false; //Do we want to not let this code be used again.
        public Boolean Consumed = false; // Only gets set when the server has EXPlICITLY - confirmed that this code has been used.


        public PromoCode(string _Code, string _PayLoad)
        {
            Code = _Code;
            PayLoad = _PayLoad;
        }


        /// <summary>
        /// Field order here must match SavePromoCode(GalvoVio.Writer): code, payload, Used,
        /// Consumed.
        /// </summary>
        public PromoCode(GalvoVio.Reader reader) 
        {
            reader.ReadString("p", ref Code);
            reader.ReadString("p", ref PayLoad);
            reader.ReadBool("p", ref Used);
            reader.ReadBool("p", ref Consumed);
        }

        /// <summary>
        /// Reads the same four fields in the same order as SavePromoCode(BinaryWriter) writes them;
        /// changing either side breaks saved files.
        /// </summary>
        public PromoCode(BinaryReader binaryreader)
        {
            Code = binaryreader.ReadString();
            PayLoad = binaryreader.ReadString();
            Used = binaryreader.ReadBoolean();
            Consumed = binaryreader.ReadBoolean();
        }

        public void SavePromoCode(GalvoVio.Writer writer)
        {
            writer.WriteString("p", Code);
            writer.WriteString("p", PayLoad);
            writer.WriteBool("p", Used);
            writer.WriteBool("p", Consumed);
        }

        /// <summary>
        /// BinaryWriter.Write(string) throws on null, so Code and PayLoad must be set before
        /// saving.
        /// </summary>
        public void SavePromoCode(BinaryWriter binarywriter)
        {
            binarywriter.Write(Code);
            binarywriter.Write(PayLoad);
            binarywriter.Write(Used);
            binarywriter.Write(Consumed);
        }
    }



}
