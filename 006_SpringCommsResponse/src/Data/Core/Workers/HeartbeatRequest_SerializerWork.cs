/*
 * Writes nothing for a HeartbeatRequest and reads back a new, empty one, so a heartbeat body holds
 * only the request id and the two type names.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Core.Workers
{
    /// <summary>
    /// The heartbeat has no fields, so nothing is written.
    /// </summary>
    internal class HeartbeatRequest_SerializerWork : BaseSerializerWorker<HeartbeatRequest>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, HeartbeatRequest inData)
        {
        }

        public override HeartbeatRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            HeartbeatRequest _res = new HeartbeatRequest();
            return _res;
        }
    }
}
