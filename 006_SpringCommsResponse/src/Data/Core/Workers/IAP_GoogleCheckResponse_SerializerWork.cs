/*
 * Writes the Google check answer as its single SUCCED flag, one byte, and reads it back into a new
 * IAP_GoogleCheckResponse.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Core.Workers
{
    /// <summary>
    /// Only the success flag travels.
    /// </summary>
    internal class IAP_GoogleCheckResponse_SerializerWork : BaseSerializerWorker<IAP_GoogleCheckResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, IAP_GoogleCheckResponse inData)
        {
            inBWriter.Write(inData.SUCCED);
        }

        public override IAP_GoogleCheckResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            IAP_GoogleCheckResponse _res = new IAP_GoogleCheckResponse();
            // ReadBoolean consumes one byte and treats any nonzero value as true.
            _res.SUCCED = inReader.ReadBoolean();
            return _res;
        }
    }
}
