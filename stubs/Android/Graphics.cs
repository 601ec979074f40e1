// Stands in for the Android API (namespace Android.Graphics) on this machine: Android is the host and
// does not run here. Only the members the parts call.
using Android.Content.Res;

namespace Android.Graphics
{
    /// <summary>A decoded image; the stand-in keeps no pixels.</summary>
    public class Bitmap : Java.Lang.Object
    {
    }

    public static class BitmapFactory
    {
        /// <summary>Gives a blank bitmap for any drawable id (the app's drawables are blank placeholders).</summary>
        public static Bitmap DecodeResource(Resources res, int id)
        {
            return new Bitmap();
        }
    }
}
