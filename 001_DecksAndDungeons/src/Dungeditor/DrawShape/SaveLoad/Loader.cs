using System.IO;
using Microsoft.Xna.Framework.Content;

namespace DecksAndDungeons.Dungeditor.DrawShape.SaveLoad
{
    /// <summary>
    /// Finds the saved editor maps: the files in the Maps folder under the content root.
    /// </summary>
    class Loader
    {
        /// <summary>
        /// Map file names without their folder; null until GetAllFiles has run.
        /// </summary>
        internal static string[] FileNames;

        /// <summary>
        /// An absent Maps folder gives an empty list.
        /// </summary>
        internal static void GetAllFiles(ContentManager contentmanager)
        {
            string folder = Path.Combine(contentmanager.RootDirectory, "Maps");
            if (!Directory.Exists(folder))
            {
                FileNames = new string[0];
                return;
            }
            string[] paths = Directory.GetFiles(folder);
            FileNames = new string[paths.Length];
            for (int i = 0; i < paths.Length; i++)
            {
                FileNames[i] = Path.GetFileName(paths[i]);
            }
        }
    }
}
