using Spring.Comms;
using System;

namespace BrasaVel.CloudSave
{
    /// <summary>
    /// Keeps the game's save on the platform's saved-games service, under one file name: saves
    /// are sent when the app pauses, and the cloud copy is read back when it resumes.
    /// </summary>
    public class CloudSaveManager
    {
        public static String CloudSaveFile = "";
        public static Android.Graphics.Bitmap CoverImage;
        public static String LastLoadedCLoudSave = "";
        static String PendingSave;
        static SocialType PendingSocialType;

        /// <summary>
        /// Names the save's file and reads the copy kept under it: the app resumes before the
        /// game names it.
        /// </summary>
        public static void InitCloudSave(String _CloudSaveFile)
        {
            CloudSaveFile = _CloudSaveFile;
            OnAppResume();
        }

        /// <summary>
        /// Takes the save to send at the next pause; false (and why) when there is no signed-in
        /// saved-games service for this social type.
        /// </summary>
        public static bool TryToSaveToCloud(SocialType socialtype, out String Error, String PixUID, String SaveData, String Description)
        {
            SignIn.SignInService service = SocialManagerMain.GetSignInService(socialtype);
            if (service == null || !service.IsSignedIn())
            {
                Error = "Not signed in to " + socialtype;
                return false;
            }
            PendingSave = CloudSaveStripper.AddDescription(SaveData, Description + " " + PixUID);
            PendingSocialType = socialtype;
            Error = "";
            return true;
        }

        public static void OnAppPause()
        {
            if (PendingSave == null)
            {
                return;
            }
            SignIn.SignInService service = SocialManagerMain.GetSignInService(PendingSocialType);
            if (service != null && service.IsSignedIn() && service.SaveGame(CloudSaveFile, PendingSave, CoverImage))
            {
                PendingSave = null;
            }
        }

        public static void OnAppResume()
        {
            SignIn.SignInService service = SocialManagerMain.GetSignInService(SocialManagerMain.GetBestSocialTypeForThisPlatform());
            if (service != null && service.IsSignedIn())
            {
                String loaded = service.LoadGame(CloudSaveFile);
                if (loaded != null)
                {
                    LastLoadedCLoudSave = loaded;
                }
            }
        }
    }
}
