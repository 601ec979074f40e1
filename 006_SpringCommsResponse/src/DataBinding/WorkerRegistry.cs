using System;
using System.Collections.Concurrent;
using Spring.DataBinding.Workers;

namespace Spring.DataBinding
{
    /// <summary>
    /// Maps each data class, by its full name, to the worker that writes and reads it. The Entry
    /// classes of each data library fill it at start-up.
    /// </summary>
    public static class WorkerRegistry
    {
        private static readonly ConcurrentDictionary<string, BaseSerializerWorker> Workers = new ConcurrentDictionary<string, BaseSerializerWorker>();

        public static void Register(BaseSerializerWorker inWorker)
        {
            Workers[inWorker.DataType.FullName] = inWorker;
        }

        public static BaseSerializerWorker GetWorker(Type inType)
        {
            return GetWorker(inType.FullName);
        }

        public static BaseSerializerWorker GetWorker(string inTypeName)
        {
            BaseSerializerWorker worker;
            if (!Workers.TryGetValue(inTypeName, out worker))
            {
                throw new InvalidOperationException("No serializer worker registered for " + inTypeName);
            }
            return worker;
        }
    }
}
