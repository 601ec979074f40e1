using System;

namespace BrasaVel.CloudSave
{
    /// <summary>
    /// A cloud save is its description line followed by the save data (CloudSaveManager).
    /// </summary>
    public class CloudSaveStripper
    {
        public static String AddDescription(String SaveData, String Description)
        {
            return (Description ?? "").Replace("\n", " ") + "\n" + SaveData;
        }

        /// <summary>
        /// Returns the save data; Rest gets the description. A string without one is all data.
        /// </summary>
        public static String StripCloudSaveString(String CloudSave, out String Rest)
        {
            int split = CloudSave.IndexOf('\n');
            if (split < 0)
            {
                Rest = "";
                return CloudSave;
            }
            Rest = CloudSave.Substring(0, split);
            return CloudSave.Substring(split + 1);
        }
    }
}
