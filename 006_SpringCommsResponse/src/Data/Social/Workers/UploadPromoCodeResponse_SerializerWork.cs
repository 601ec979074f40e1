/*
 * Writes a promo code upload's answer as its UploadCodeResult cast to a four-byte int and reads it
 * back into a new UploadPromoCodeResponse.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Social.Workers
{
    /// <summary>
    /// Only the result travels, as an int.
    /// </summary>
    internal class UploadPromoCodeResponse_SerializerWork : BaseSerializerWorker<UploadPromoCodeResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, UploadPromoCodeResponse inData)
        {
            inBWriter.Write((int)inData.UploadCodeResultresult);
        }

        public override UploadPromoCodeResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            UploadPromoCodeResponse _res = new UploadPromoCodeResponse();
            // The cast is unchecked, so both sides need the same enum order, with FAILED 0 and
            // SUCCESS 1.
            _res.UploadCodeResultresult = (UploadCodeResult)inReader.ReadInt32();
            return _res;
        }
    }
}
