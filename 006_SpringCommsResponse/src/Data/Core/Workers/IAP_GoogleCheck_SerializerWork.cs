/*
 * Writes a Google Play purchase check as four length-prefixed strings, PToken, PID, PName then
 * UID, and reads them back in that order into a new IAP_GoogleCheck.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Core.Workers
{
    /// <summary>
    /// PToken, PID, PName, then UID; none may be null.
    /// </summary>
    internal class IAP_GoogleCheck_SerializerWork : BaseSerializerWorker<IAP_GoogleCheck>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, IAP_GoogleCheck inData)
        {
            inBWriter.Write(inData.PToken);
            inBWriter.Write(inData.PID);
            inBWriter.Write(inData.PName);
            inBWriter.Write(inData.UID);
        }

        public override IAP_GoogleCheck ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            IAP_GoogleCheck _res = new IAP_GoogleCheck();
            // The fields carry no tags on the wire, so these reads must keep the exact order of
            // the writes above or each string lands in the wrong field.
            _res.PToken = inReader.ReadString();
            _res.PID = inReader.ReadString();
            _res.PName = inReader.ReadString();
            _res.UID = inReader.ReadString();
            return _res;
        }
    }
}
