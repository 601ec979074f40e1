// Stands in for the platform sign-in services (Google Play Games, Facebook, Game Center): their SDKs
// and accounts cannot be reached here. Each answers "not signed in": signing in fails, there are no
// friends, no saved game is kept or found and no achievement is taken.
using System;
using System.Collections.Generic;

namespace SignIn
{
    public class SignInService
    {
        public static readonly SignInService GooglePlayGames = new SignInService("Google Play Games");
        public static readonly SignInService Facebook = new SignInService("Facebook");
        public static readonly SignInService GameCenter = new SignInService("Game Center");

        public readonly string Name;

        SignInService(string _Name)
        {
            Name = _Name;
        }

        public bool IsSignedIn()
        {
            return false;
        }

        public bool SignIn(bool Silent)
        {
            Console.WriteLine(Name + " stand-in: not signed in");
            return false;
        }

        public void SignOut()
        {
        }

        /// <summary>
        /// Friends as {UID, display name} pairs; none, since nobody is signed in.
        /// </summary>
        public List<string[]> GetFriends()
        {
            return new List<string[]>();
        }

        public bool SubmitAchievement(string AchievementID, float Progress)
        {
            return false;
        }

        public bool SaveGame(string FileName, string Data, Android.Graphics.Bitmap Cover)
        {
            return false;
        }

        public string LoadGame(string FileName)
        {
            return null;
        }

        public void OnActivityResult(int RequestCode, int ResultCode)
        {
            Console.WriteLine(Name + " stand-in: activity result " + RequestCode + " ignored, not signed in");
        }
    }
}
