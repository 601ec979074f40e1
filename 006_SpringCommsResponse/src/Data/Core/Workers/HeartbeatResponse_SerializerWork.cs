using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Core.Workers
{
    /// <summary>
    /// The heartbeat answer has no fields, so nothing is written.
    /// </summary>
    internal class HeartbeatResponse_SerializerWork : BaseSerializerWorker<HeartbeatResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, HeartbeatResponse inData)
        {
        }

        public override HeartbeatResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            HeartbeatResponse _res = new HeartbeatResponse();
            return _res;
        }
    }
}
