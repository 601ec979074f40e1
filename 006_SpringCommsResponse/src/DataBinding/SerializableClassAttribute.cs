using System;

namespace Spring.DataBinding
{
    /// <summary>
    /// Marks a class as server data, written and read by its serializer worker.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SerializableClassAttribute : Attribute
    {
    }
}
