// Stands in for MonoGame's Android activity (Android platform code, not in the DesktopGL package) on
// this machine: Android is the host and does not run here. The game runs in a DesktopGL window instead.
namespace Microsoft.Xna.Framework
{
    /// <summary>The activity a MonoGame game runs in; all it uses is the Activity lifecycle.</summary>
    public class AndroidGameActivity : Android.App.Activity
    {
    }
}
