using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.Xna.Framework.Content;

using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving;
using GalvoVio;

namespace DecksAndDungeons.Dungeditor.DrawShape.SaveLoad
{
    /// <summary>
    /// The editor's maps: the names of those in Content/Maps, and the last one loaded.
    /// </summary>
    class Loader
    {
        /// <summary>
        /// File names only, sorted; null until GetAllFiles runs.
        /// </summary>
        internal static List<string> FileNames;

        internal static SavedMapLevel loadedMap;

        /// <summary>
        /// A missing Maps folder means no maps yet.
        /// </summary>
        internal static void GetAllFiles(ContentManager Content)
        {
            FileNames = new List<string>();
            string folder = Path.Combine(AppContext.BaseDirectory, Content.RootDirectory, "Maps");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    FileNames.Add(Path.GetFileName(file));
                }
            }
            FileNames.Sort(StringComparer.Ordinal);
        }

        /// <summary>
        /// FileName is relative to the game's folder, as "Content/Maps/" names are.
        /// </summary>
        internal static void LoadLoadNewMap(string FileName)
        {
            loadedMap = new SavedMapLevel(new Reader(Path.Combine(AppContext.BaseDirectory, FileName), false));
        }
    }
}
