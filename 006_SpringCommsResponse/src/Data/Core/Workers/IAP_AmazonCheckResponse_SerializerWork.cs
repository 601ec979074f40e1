/*
 * Writes the Amazon check answer as its single S flag, one byte from BinaryWriter, and reads that
 * byte back into a new IAP_AmazonCheckResponse.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Core.Workers
{
    /// <summary>
    /// Only the success flag travels.
    /// </summary>
    internal class IAP_AmazonCheckResponse_SerializerWork : BaseSerializerWorker<IAP_AmazonCheckResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, IAP_AmazonCheckResponse inData)
        {
            inBWriter.Write(inData.S);
        }

        public override IAP_AmazonCheckResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            IAP_AmazonCheckResponse _res = new IAP_AmazonCheckResponse();
            // ReadBoolean consumes one byte and treats any nonzero value as true.
            _res.S = inReader.ReadBoolean();
            return _res;
        }
    }
}
