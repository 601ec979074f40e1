using System;
using System.IO;

namespace Spring.DataBinding.Workers
{
    /// <summary>
    /// The untyped face of a worker, so WorkerRegistry can hold the workers of every data class
    /// together and the comms layer can write and read data it only knows as an object.
    /// </summary>
    public abstract class BaseSerializerWorker
    {
        public abstract Type DataType { get; }
        public abstract void WriteObject(BinaryWriter inBWriter, object inData);
        public abstract object ReadObject(BinaryReader inReader);
    }

    /// <summary>
    /// Writes one data class field by field and reads it back in the same order.
    /// </summary>
    public abstract class BaseSerializerWorker<T> : BaseSerializerWorker
    {
        public abstract void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, T inData);
        public abstract T ReadInMemory_WithMemory(ref BinaryReader inReader);

        public override Type DataType
        {
            get { return typeof(T); }
        }

        public override void WriteObject(BinaryWriter inBWriter, object inData)
        {
            WriteInMemory_WithMemory(ref inBWriter, (T)inData);
        }

        public override object ReadObject(BinaryReader inReader)
        {
            return ReadInMemory_WithMemory(ref inReader);
        }
    }
}
