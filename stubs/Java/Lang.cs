// Stands in for the Java API as Android exposes it to C# (namespace Java.Lang) on this machine: Android
// is the host and does not run here. Only the members the parts call.
namespace Java.Lang
{
    /// <summary>Base of every Java-side object.</summary>
    public class Object
    {
    }
}
