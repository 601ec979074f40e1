/*
 * Writes a party query as its nine fields in a fixed order, ints as four bytes and strings
 * length-prefixed, and reads them back in the same order into a new PartyQueryRequest; each read
 * must match the type of its write.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Social.Workers
{
    /// <summary>
    /// The fields in declaration order; no string may be null.
    /// </summary>
    internal class PartyQueryRequest_SerializerWork : BaseSerializerWorker<PartyQueryRequest>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, PartyQueryRequest inData)
        {
            inBWriter.Write(inData.RequestType);
            inBWriter.Write(inData.PIXID);
            inBWriter.Write(inData.DisplayName);
            // PartyType, Role and PartyLimit are plain ints with no range check on either side, so
            // a value such as -1 passes through unchanged.
            inBWriter.Write(inData.PartyType);
            inBWriter.Write(inData.PartyID);
            inBWriter.Write(inData.Name);
            inBWriter.Write(inData.MemberPIXID);
            inBWriter.Write(inData.Role);
            inBWriter.Write(inData.PartyLimit);
        }

        public override PartyQueryRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            PartyQueryRequest _res = new PartyQueryRequest();
            _res.RequestType = inReader.ReadInt32();
            _res.PIXID = inReader.ReadString();
            _res.DisplayName = inReader.ReadString();
            _res.PartyType = inReader.ReadInt32();
            _res.PartyID = inReader.ReadString();
            _res.Name = inReader.ReadString();
            _res.MemberPIXID = inReader.ReadString();
            _res.Role = inReader.ReadInt32();
            _res.PartyLimit = inReader.ReadInt32();
            return _res;
        }
    }
}
