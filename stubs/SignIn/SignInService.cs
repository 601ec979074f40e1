// Stands in for the platform sign-in services (Google Play Games, Facebook, Game Center) and the maker's
// PIX account service behind them: their SDKs and accounts cannot be reached here. A sign-in that the
// player asks for succeeds, with an account made on this machine (the platform's id, its PIX account's
// id and a display name, all from the machine's and the user's names); the silent try answers signed in
// only once the player has signed in in this run, until SignOut. There are no friends, no saved game is
// kept or found and no achievement is taken.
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
        public readonly string PlayerID;
        public readonly string PixID;
        public readonly string DisplayName = Environment.UserName;
        bool signedIn;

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
            return signedIn;
        }

        public bool SignIn(bool Silent)
        {
            signedIn = signedIn || !Silent;
            Console.WriteLine(Name + " stand-in: " + (signedIn ? "signed in as " + PlayerID : "not signed in"));
            return signedIn;
        }

        public void SignOut()
        {
            signedIn = false;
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
            Console.WriteLine(Name + " stand-in: activity result " + RequestCode + " ignored");
        }
    }
}
