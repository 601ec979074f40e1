/*
 * Writes a promo code check as PIXID and Code, length-prefixed, then SocialType as a four-byte
 * int, and reads them back in that order into a new RemptionCodeVallidRequest.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Social.Workers
{
    /// <summary>
    /// PIXID, Code, then the social type as an int.
    /// </summary>
    internal class RemptionCodeVallidRequest_SerializerWork : BaseSerializerWorker<RemptionCodeVallidRequest>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, RemptionCodeVallidRequest inData)
        {
            inBWriter.Write(inData.PIXID);
            inBWriter.Write(inData.Code);
            // SocialType is an int field, so it is written as is, and the reader accepts any int
            // without a range check.
            inBWriter.Write(inData.SocialType);
        }

        public override RemptionCodeVallidRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            RemptionCodeVallidRequest _res = new RemptionCodeVallidRequest();
            _res.PIXID = inReader.ReadString();
            _res.Code = inReader.ReadString();
            _res.SocialType = inReader.ReadInt32();
            return _res;
        }
    }
}
