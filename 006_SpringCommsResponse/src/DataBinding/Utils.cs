using System.IO;

namespace Spring.DataBinding
{
    /// <summary>
    /// Lets a worker write or read a nested data object through that object's own worker.
    /// </summary>
    public static class Utils
    {
        public static void SerializeWithWorker<T>(ref BinaryWriter inBWriter, T inData)
        {
            WorkerRegistry.GetWorker(typeof(T)).WriteObject(inBWriter, inData);
        }

        public static T DeserializeWithWorker<T>(ref BinaryReader inReader)
        {
            return (T)WorkerRegistry.GetWorker(typeof(T)).ReadObject(inReader);
        }
    }
}
