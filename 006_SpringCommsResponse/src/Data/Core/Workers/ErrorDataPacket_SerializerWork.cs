/*
 * Writes and reads an ErrorDataPacket as a count followed by that many error codes, each a
 * CommsError cast to int, and the reader rebuilds the list in the same order.
 */
using System.IO;
using Spring.DataBinding.Workers;
using Spring.DataBinding.Data;

namespace Spring.Data.Core.Workers
{
    /// <summary>
    /// The count of error codes, then each code as an int.
    /// </summary>
    internal class ErrorDataPacket_SerializerWork : BaseSerializerWorker<ErrorDataPacket>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, ErrorDataPacket inData)
        {
            inBWriter.Write(inData.MsgHeadStacks.Count);
            for (int _idx = 0; _idx < inData.MsgHeadStacks.Count; ++_idx)
                inBWriter.Write((int)inData.MsgHeadStacks[_idx]);
        }

        public override ErrorDataPacket ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            ErrorDataPacket _res = new ErrorDataPacket();
            // The count drives the loop, so zero gives a packet with an empty list; each code is
            // cast back to CommsError without a range check.
            int _count = inReader.ReadInt32();
            for (int _idx = 0; _idx < _count; ++_idx)
                _res.MsgHeadStacks.Add((Spring.Comms.Errors.CommsError)inReader.ReadInt32());
            return _res;
        }
    }
}
