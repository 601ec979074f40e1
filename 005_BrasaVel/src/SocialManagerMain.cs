using Android.App;
using Android.Content;
using Android.Graphics;
using BrasaVel.CloudSave;
using BrasaVel.ServerQuery;
using BrasaVel.Steam;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using System;
using System.Collections.Generic;

namespace BrasaVel
{
    /// <summary>
    /// The player's social side: the user's data, sign-in to the platforms, friends fetched from
    /// them, achievements, screenshots and cloud saves.
    /// </summary>
    public class SocialManagerMain
    {
        public static Random rnd = new Random();
        public static bool WaitingToGetFriendsListOnLogin = false;
        public static bool RetrieveNameOnStartup = false;
        static bool UseGooglePlayGames = false;
        static bool UseFacebook = false;

        UserData user;
        SocialType ThisGame;
        bool HasFriendsList;
        public AchievementManager Achievements;
        public ScreenShotManager screenshotmanager;
        public SocialPlatformManager socialplatformmanager;
        internal SteamManager steammanager;

        public SocialManagerMain(bool IsMainPlayer, SocialType _ThisGame, bool _UsePixBox, String CloudSaveFile, bool _HasFriendsList)
        {
            ThisGame = _ThisGame;
            HasFriendsList = _HasFriendsList;
            user = new UserData();
            user.ThisGame = ThisGame;
            Achievements = new AchievementManager(this);
            screenshotmanager = new ScreenShotManager();
            socialplatformmanager = new SocialPlatformManager();
            steammanager = new SteamManager();
            CloudSaveManager.InitCloudSave(CloudSaveFile);
        }

        /// <summary>
        /// Called from the activity's OnCreate; only the services switched on here are asked.
        /// </summary>
        public static void OnCreate_Android(Activity _activity, bool _UseGooglePlayGames, bool _UseFacebook)
        {
            UseGooglePlayGames = _UseGooglePlayGames;
            UseFacebook = _UseFacebook;
        }

        public static void CloudSaveImage(Bitmap image)
        {
            CloudSaveManager.CoverImage = image;
        }

        public static void InitCloudSave(String CloudSaveFile)
        {
            CloudSaveManager.InitCloudSave(CloudSaveFile);
        }

        /// <summary>
        /// On Android the player signs in with Google Play Games.
        /// </summary>
        public static SocialType GetBestSocialTypeForThisPlatform()
        {
            return SocialType.Google;
        }

        /// <summary>
        /// Sign-in screens report back to the activity; each service gets the result.
        /// </summary>
        public static void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (UseGooglePlayGames)
                SignIn.SignInService.GooglePlayGames.OnActivityResult(requestCode, (int)resultCode);
            if (UseFacebook)
                SignIn.SignInService.Facebook.OnActivityResult(requestCode, (int)resultCode);
        }

        /// <summary>
        /// The sign-in service for this social type, or null when there is none or it is off.
        /// </summary>
        internal static SignIn.SignInService GetSignInService(SocialType socialtype)
        {
            if (socialtype == SocialType.Google && UseGooglePlayGames)
                return SignIn.SignInService.GooglePlayGames;
            if (socialtype == SocialType.Facebook && UseFacebook)
                return SignIn.SignInService.Facebook;
            if (socialtype == SocialType.IOS_GAMECENTER)
                return SignIn.SignInService.GameCenter;
            return null;
        }

        public UserData GetUser()
        {
            return user;
        }

        public bool GetIsSignedIn(SocialType socialtype)
        {
            if (socialtype == SocialType.Steam)
            {
                return steammanager.IsSignedIn();
            }
            SignIn.SignInService service = GetSignInService(socialtype);
            return service != null && service.IsSignedIn();
        }

        /// <summary>
        /// Silent tries without showing the platform's sign-in screen. A sign-in records the
        /// platform's id and its PIX account in the user. Returns whether the player is signed in
        /// afterwards.
        /// </summary>
        public bool SignInTo(SocialType socialtype, bool Silent)
        {
            SignIn.SignInService service = GetSignInService(socialtype);
            if (service == null || !service.SignIn(Silent))
            {
                return GetIsSignedIn(socialtype);
            }
            user.AddSocialType(socialtype, service.DisplayName, service.PlayerID, "", false);
            user.AddSocialType(SocialType.PIX, service.DisplayName, service.PixID, "", false);
            Achievements.ResynchAllAchievements(socialtype);
            return true;
        }

        public void SignOut(SocialType socialtype)
        {
            SignIn.SignInService service = GetSignInService(socialtype);
            if (service != null)
            {
                service.SignOut();
            }
        }

        /// <summary>
        /// Starts fetching friends from these networks; Wait says to poll
        /// socialplatformmanager.GetAllFreindsFromRequestedPltforms for them.
        /// </summary>
        public void GetFriendsFromSocialPlatform(List<SocialType> platforms, out bool Wait)
        {
            socialplatformmanager.RequestFriends(platforms);
            Wait = platforms.Count > 0;
        }

        /// <summary>
        /// Achievement ids in the game's achievement order, for Google Play Games; no leaderboard is
        /// shown, so leaderboard ids are not kept.
        /// </summary>
        public void InitializeGoogePlay(List<String> achievementIds, List<String> leaderboardIds)
        {
            user.Achievements.SetAchievementIDs(SocialType.Google, achievementIds);
        }

        /// <summary>
        /// Runs each frame: finishes server queries, and once signed in fetches the friends the
        /// game is waiting for into the Friends party.
        /// </summary>
        public void UpdateSocialManager()
        {
            ServerQueryManager.UpdateServerQueryManager(user);
            SocialType best = GetBestSocialTypeForThisPlatform();
            if (WaitingToGetFriendsListOnLogin && HasFriendsList && GetIsSignedIn(best))
            {
                bool wait;
                GetFriendsFromSocialPlatform(new List<SocialType> { best }, out wait);
                user.AddFriend(socialplatformmanager.GetAllFreindsFromRequestedPltforms(out wait, true), PartyType.Friends, true);
                WaitingToGetFriendsListOnLogin = false;
            }
        }

        public void UpdateAfterBaseDraw(GraphicsDevice graphicsDevice)
        {
            screenshotmanager.UpdatescreenshotstatusAfterBaseDraw(graphicsDevice);
        }

        /// <summary>
        /// KeepCurrentUser reads past the saved user without taking it.
        /// </summary>
        public void LoadSocialManager(GalvoVio.Reader reader, bool KeepCurrentUser)
        {
            UserData loaded = new UserData(reader);
            if (!KeepCurrentUser)
            {
                user = loaded;
                user.ThisGame = ThisGame;
            }
        }

        public void SaveSocialManager(GalvoVio.Writer writer)
        {
            user.SaveUserData(writer);
        }
    }
}
