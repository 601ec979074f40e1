// Stands in for the Android API (namespace Android.Runtime) on this machine: Android is the host and
// does not run here. Only the members the parts call.
using System;

namespace Android.Runtime
{
    /// <summary>Marks a parameter whose int Android passes as an enum.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>On Android this merges library resource ids into the app's; here the ids are fixed already.</summary>
        public static void UpdateIdValues() { }
    }
}
