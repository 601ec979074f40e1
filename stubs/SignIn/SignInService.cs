// Stands in for the platform sign-in services (Google Play Games, Facebook, Game Center) and the
// maker's PIX account service behind them: their SDKs and accounts cannot be reached here. A sign-in
// that the player asks for succeeds, with an account made on this machine (the platform's id, its PIX
// account's id, the player's friend code of 10 of the code keyboard's keys, and a display name, all
// from the machine's and the user's names); the silent try answers signed in once the player has
// signed in on this machine, across starts until SignOut, as on a device (kept in a small file beside
// the saves, in Saves/ under the working folder). There are no platform friends (a friend comes by
// friend code, through the server); a saved game is kept there in a file named after the account and
// the file name; an achievement is taken (logged).
using System;
using System.Collections.Generic;
using System.IO;

namespace SignIn
{
    public class SignInService
    {
        public static readonly SignInService GooglePlayGames = new SignInService("Google Play Games");
        public static readonly SignInService Facebook = new SignInService("Facebook");
        public static readonly SignInService GameCenter = new SignInService("Game Center");

        public readonly string Name;
        public readonly string PlayerID;
        public readonly string PixID;
        public readonly string DisplayName = Environment.UserName;
        static readonly string Folder = Path.Combine(Environment.CurrentDirectory, "Saves");

        SignInService(string _Name)
        {
            Name = _Name;
            PlayerID = Name.Replace(" ", "") + "." + Environment.MachineName + "." + Environment.UserName;
            // The PIX id is the player's friend code: 10 of the code keyboard's keys (Keyboard.cs).
            byte[] hash = System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "." + Environment.UserName));
            PixID = new string(Array.ConvertAll(hash[..10], b => "abcdefghjknpq0123456789"[b % 23]));
        }

        public bool IsSignedIn()
        {
            return File.Exists(PathOf("signin"));
        }

        public bool SignIn(bool Silent)
        {
            if (!Silent)
            {
                SaveGame("signin", PlayerID, null);
            }
            Console.WriteLine(Name + " stand-in: " + (IsSignedIn() ? "signed in as " + PlayerID : "not signed in"));
            return IsSignedIn();
        }

        public void SignOut()
        {
            if (IsSignedIn())
            {
                File.Delete(PathOf("signin"));
            }
        }

        /// <summary>
        /// Friends as {UID, display name} pairs; none, since no other player is known here.
        /// </summary>
        public List<string[]> GetFriends()
        {
            return new List<string[]>();
        }

        public bool SubmitAchievement(string AchievementID, float Progress)
        {
            if (IsSignedIn())
            {
                Console.WriteLine(Name + " stand-in: achievement " + AchievementID + " at " + Progress);
            }
            return IsSignedIn();
        }

        public bool SaveGame(string FileName, string Data, Android.Graphics.Bitmap Cover)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(PathOf(FileName), Data);
            return true;
        }

        public string LoadGame(string FileName)
        {
            return File.Exists(PathOf(FileName)) ? File.ReadAllText(PathOf(FileName)) : null;
        }

        /// <summary>
        /// A file of this account's, beside the saves.
        /// </summary>
        string PathOf(string FileName)
        {
            return Path.Combine(Folder, PlayerID + "." + FileName);
        }

        public void OnActivityResult(int RequestCode, int ResultCode)
        {
            Console.WriteLine(Name + " stand-in: activity result " + RequestCode + " ignored");
        }
    }
}
