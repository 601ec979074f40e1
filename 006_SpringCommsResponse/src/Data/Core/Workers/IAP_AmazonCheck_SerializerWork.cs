/*
 * Writes an Amazon purchase check as four length-prefixed strings, PKG, PID, UID and RID, and
 * reads them back in the same order into a new IAP_AmazonCheck.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Core.Workers
{
    /// <summary>
    /// PKG, PID, UID, then RID; none may be null.
    /// </summary>
    internal class IAP_AmazonCheck_SerializerWork : BaseSerializerWorker<IAP_AmazonCheck>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, IAP_AmazonCheck inData)
        {
            // Nothing but position marks these strings on the wire, so the writes and the reads
            // below must keep one order or each value lands in the wrong field.
            inBWriter.Write(inData.PKG);
            inBWriter.Write(inData.PID);
            inBWriter.Write(inData.UID);
            inBWriter.Write(inData.RID);
        }

        public override IAP_AmazonCheck ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            IAP_AmazonCheck _res = new IAP_AmazonCheck();
            _res.PKG = inReader.ReadString();
            _res.PID = inReader.ReadString();
            _res.UID = inReader.ReadString();
            _res.RID = inReader.ReadString();
            return _res;
        }
    }
}
