// Stands in for the Android API (namespace Android.OS) on this machine: Android is the host and does
// not run here. Only the members the parts call.
namespace Android.OS
{
    /// <summary>Saved state handed to OnCreate.</summary>
    public class Bundle : Java.Lang.Object
    {
    }

    public class Process
    {
        public static int MyPid() { return System.Environment.ProcessId; }

        /// <summary>Ends the process, as Android does.</summary>
        public static void KillProcess(int pid)
        {
            System.Diagnostics.Process.GetProcessById(pid).Kill();
        }
    }
}
