using System;
using System.Buffers.Binary;
using System.IO;
using Spring.DataBinding;

namespace Spring.Comms
{
    /// <summary>
    /// The wire format, both ways: frames of [int32 length][body], little-endian as BinaryWriter
    /// writes. A request body is [int32 request id][string request type][string response type]
    /// [request bytes]; a response body is [int32 request id][string data type][data bytes], the
    /// data being the response asked for or an ErrorDataPacket. Types go by full name and their
    /// bytes are written and read by the worker WorkerRegistry holds for them.
    /// </summary>
    public static class CommsWire
    {
        public static void WriteFrame(Stream inStream, byte[] inBody)
        {
            byte[] frame = new byte[4 + inBody.Length];
            BinaryPrimitives.WriteInt32LittleEndian(frame, inBody.Length);
            Buffer.BlockCopy(inBody, 0, frame, 4, inBody.Length);
            inStream.Write(frame, 0, frame.Length);
            inStream.Flush();
        }

        /// <summary>
        /// Returns null when the stream ends cleanly before a new frame.
        /// </summary>
        public static byte[] ReadFrame(Stream inStream)
        {
            byte[] header = new byte[4];
            if (!ReadAll(inStream, header))
            {
                return null;
            }
            byte[] body = new byte[BinaryPrimitives.ReadInt32LittleEndian(header)];
            if (!ReadAll(inStream, body))
            {
                throw new EndOfStreamException("Connection closed inside a frame");
            }
            return body;
        }

        public static byte[] WriteRequest(int inRequestID, BaseSerializableData inRequest, Type inResponseType)
        {
            MemoryStream memory = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(memory);
            writer.Write(inRequestID);
            writer.Write(inRequest.GetType().FullName);
            writer.Write(inResponseType.FullName);
            WorkerRegistry.GetWorker(inRequest.GetType()).WriteObject(writer, inRequest);
            writer.Flush();
            return memory.ToArray();
        }

        public static object ReadRequest(byte[] inBody, out int outRequestID, out Type outResponseType)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(inBody));
            outRequestID = reader.ReadInt32();
            string requestType = reader.ReadString();
            outResponseType = WorkerRegistry.GetWorker(reader.ReadString()).DataType;
            return WorkerRegistry.GetWorker(requestType).ReadObject(reader);
        }

        public static byte[] WriteResponse(int inRequestID, object inData)
        {
            MemoryStream memory = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(memory);
            writer.Write(inRequestID);
            writer.Write(inData.GetType().FullName);
            WorkerRegistry.GetWorker(inData.GetType()).WriteObject(writer, inData);
            writer.Flush();
            return memory.ToArray();
        }

        public static object ReadResponse(byte[] inBody, out int outRequestID)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(inBody));
            outRequestID = reader.ReadInt32();
            return WorkerRegistry.GetWorker(reader.ReadString()).ReadObject(reader);
        }

        private static bool ReadAll(Stream inStream, byte[] inBuffer)
        {
            int read = 0;
            while (read < inBuffer.Length)
            {
                int count = inStream.Read(inBuffer, read, inBuffer.Length - read);
                if (count == 0)
                {
                    if (read == 0)
                    {
                        return false;
                    }
                    throw new EndOfStreamException("Connection closed inside a frame");
                }
                read += count;
            }
            return true;
        }
    }
}
