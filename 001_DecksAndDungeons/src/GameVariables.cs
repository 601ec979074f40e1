/*
 * Static start-up helpers that create the player array and shared game objects, configure the
 * Spring social UI and the in-app purchase holder, start adverts, initialise the social manager
 * with cloud save, and check social sign-ins when a save loads. DebugFlags decide several parts:
 * the friends list, clans, the about page and the demo build each switch pieces on or off. Apart
 * from the iapholder and QuitNextFrame statics the class keeps no state of its own; it writes into
 * Game1, AssetContainer and the social library instead.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI;
using GalvoVio;
using Microsoft.Xna.Framework.Content;
using GalvoVio.Localization;
using Android.Graphics;
using DecksAndDungeons.Utils;
using SpringIAP;

namespace DecksAndDungeons
{
    class GameVariables
    {
        internal static bool QuitNextFrame;

        internal static IAPHolder iapholder;

        /// <summary>
        /// Replaces the caller's array through ref with a fresh one-element array, so any earlier
        /// players are dropped. The player must exist before achievements are set up, because its
        /// socialmanager is passed in below.
        /// </summary>
        internal static void InitializeGameVariables(ref Player[] players)
        {
            players = new Player[1];
            players[0] = new Player(0);

            Game1.screenfade = new ScreenFade(Game1.WhitePixelRect, false);
            Game1.Rnd = new Random();
            Game1.ClsCLR = new CLSColour();
            AchievementSetUp.SetUpAchievements(players[0].socialmanager);
        }

        internal static void SetUpSpringUI(ContentManager contentmanager, Language language)
        {
            // The texture is loaded first because SpringUI_Main.SetUpSpringUI below takes it as an
            // argument.
            AssetContainer.SocialUI = contentmanager.Load<Texture2D>("SocialUI");

            List<SocialType> excludeSocialTypeInChatWindow = new List<SocialType>();
            List<SpringUI_Category> specificSpringUi_Options = new List<SpringUI_Category>();
            // Categories are appended in a fixed order: user page and recent actions always come
            // first, the flag-dependent ones sit in the middle, and YourAccount always comes last.
            specificSpringUi_Options.Add(SpringUI_Category.UserPage);
            specificSpringUi_Options.Add(SpringUI_Category.RecentActions);
            if (DebugFlags.HasFriendsList)
            {
                specificSpringUi_Options.Add(SpringUI_Category.Friends);
                specificSpringUi_Options.Add(SpringUI_Category.Invites);
                specificSpringUi_Options.Add(SpringUI_Category.Scoreboard);
                // AddFriends needs both the friends-list flag on and TempRemoveFBFriendAdd off.
                if (!DebugFlags.TempRemoveFBFriendAdd)
                {
                    specificSpringUi_Options.Add(SpringUI_Category.AddFriends);
                }
            }
            if (DebugFlags.AddAldezoAboutPage)
            {
                specificSpringUi_Options.Add(SpringUI_Category.About);
            }
            if (DebugFlags.HasClans)
            {
                specificSpringUi_Options.Add(SpringUI_Category.Clan);
            }
            specificSpringUi_Options.Add(SpringUI_Category.YourAccount);

            List<SocialType> hideConnectIcon = new List<SocialType>();
            hideConnectIcon.Add(SocialType.Facebook);
            SpringUI_Main.SetUpSpringUI(AssetContainer.springFont, AssetContainer.SocialUI, excludeSocialTypeInChatWindow, specificSpringUi_Options, hideConnectIcon, SocialType.HybridAldeZo);
            // This call runs after setup because it goes through SpringUI_Main.Instance.
            SpringUI_Main.Instance.SetLanguage(language);
        }

        internal static void SetUpIAPManager(SpringIAPManager springIAPmanager)
        {
            iapholder = new IAPHolder(springIAPmanager);
        }

        internal static void InitAndFetchAds(Player player)
        {
            string ANDROID_GAME_ID = "YOUR_ADVERT_APP_KEY";
            SpringAdvert.AdvertManager.Initialize(Game1.refMainActivity, ANDROID_GAME_ID);
            // The advert manager is always initialised, but video ads are fetched only when ADisab
            // returns false for this player.
            if (!player.stats.ADisab())
            {
                SpringAdvert.AdvertManager.FetchVideoAds();
            }
        }

        internal static void InitializeSocialManager()
        {
            // UsingFBfriendslist is copied from HasFriendsList only when TempRemoveFBFriendAdd is
            // off; otherwise it keeps whatever value it already had.
            if (!DebugFlags.TempRemoveFBFriendAdd)
            {
                BrasaVel.DebugFlags.UsingFBfriendslist = DebugFlags.HasFriendsList;
            }
            BrasaVel.SocialManagerMain.OnCreate_Android(Game1.refMainActivity, true, true);
            BrasaVel.SocialManagerMain.CloudSaveImage(BitmapFactory.DecodeResource(Game1.refMainActivity.Resources, DecksAndDungeon_Android.Resource.Drawable.IngameIconNoBG));
            BrasaVel.SocialManagerMain.InitCloudSave(MainVariables.CloudSaveFile);
        }

        internal static void CheckSocialLoginsOnLoad(Player player)
        {
            // Demo builds skip every sign-in and party step below.
            if (DebugFlags.IsAppleDemoVersion)
            {
                return;
            }

            SocialType bestsocialtypeforthisplat = BrasaVel.SocialManagerMain.GetBestSocialTypeForThisPlatform();
            if (bestsocialtypeforthisplat != SocialType.None)
            {
                // Signs in only when the platform reports a social type other than None and the
                // player is not already signed in to it.
                if (!player.socialmanager.GetIsSignedIn(bestsocialtypeforthisplat))
                    player.socialmanager.SignInTo(bestsocialtypeforthisplat, true);
            }
            if (DebugFlags.HasFriendsList)
            {
                bool fresh;

                // fresh tells whether the AldeZo pair was just created. The friends-party setup
                // below runs only in that case.
                player.socialmanager.GetUser().GetThisSocialPair(SocialType.AldeZo, out fresh);
                if (fresh)
                {
                    bool fresh2;
                    BrasaVel.Friends.PartyList partylist = player.socialmanager.GetUser().Partylists.GetThisParty(PartyType.Friends, out fresh2);
                    if (partylist != null)
                    {
                        partylist.SetPeopleLimitForThisParty(PartyTypes.GetDefaultPartyLimit(PartyType.Friends));
                    }
                    // The friends list is requested on login when the friends party already
                    // existed or the save just came from the cloud. A brand-new party on a local
                    // save skips the request.
                    if (!fresh2 || DecksAndDungeons.Utils.CloudSaveUtil.JustLoadedFromCloud)
                    {
                        BrasaVel.SocialManagerMain.WaitingToGetFriendsListOnLogin = true;
                    }
                    if (DecksAndDungeons.Utils.CloudSaveUtil.JustLoadedFromCloud)
                    {
                        BrasaVel.SocialManagerMain.RetrieveNameOnStartup = true;
                    }
                }
            }
            if (DebugFlags.HasClans)
            {
                bool fresh3;
                // Unlike the friends party, the clan party limit is applied on every load, whether
                // or not the party was just created.
                BrasaVel.Friends.PartyList partylistClan = player.socialmanager.GetUser().Partylists.GetThisParty(PartyType.Clan, out fresh3);
                if (partylistClan != null)
                {
                    partylistClan.SetPeopleLimitForThisParty(PartyTypes.GetDefaultPartyLimit(PartyType.Clan));
                }
            }
        }

        static GameVariables()
        {
        }
    }
}
