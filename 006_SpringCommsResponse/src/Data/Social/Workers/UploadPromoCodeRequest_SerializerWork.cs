/*
 * Writes a promo code upload as the Codes list, then the Payloads list, each as a count and its
 * strings, then SocialType, and reads them back into the lists the new request's constructor
 * creates.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Social.Workers
{
    /// <summary>
    /// Each list as a count and its strings, codes first, then the social type.
    /// </summary>
    internal class UploadPromoCodeRequest_SerializerWork : BaseSerializerWorker<UploadPromoCodeRequest>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, UploadPromoCodeRequest inData)
        {
            inBWriter.Write(inData.Codes.Count);
            foreach (string _code in inData.Codes)
                inBWriter.Write(_code);
            // Each list carries its own count, so the lengths are not tied together on the wire:
            // two codes and one payload give 2, two strings, 1, one string.
            inBWriter.Write(inData.Payloads.Count);
            foreach (string _payload in inData.Payloads)
                inBWriter.Write(_payload);
            inBWriter.Write(inData.SocialType);
        }

        public override UploadPromoCodeRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            UploadPromoCodeRequest _res = new UploadPromoCodeRequest();
            int _count = inReader.ReadInt32();
            for (int _idx = 0; _idx < _count; ++_idx)
                _res.Codes.Add(inReader.ReadString());
            _count = inReader.ReadInt32();
            for (int _idx = 0; _idx < _count; ++_idx)
                _res.Payloads.Add(inReader.ReadString());
            _res.SocialType = inReader.ReadInt32();
            return _res;
        }
    }
}
