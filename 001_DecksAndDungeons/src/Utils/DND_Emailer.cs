/*
 * Holds two unrelated static helpers. SendEmail builds a support email from the player's linked
 * account identifiers, guild ID, installed app version and save version. It picks the subject and
 * opening text from the GDPR and save-problem flags, then hands the result to the shared email
 * sender. DrawSim runs a console-only simulation that draws card sets day by day into 80 counters
 * until a chosen goal is met. It then stores the number of simulated days and an average count
 * over the first 16 cards in static fields, and prints the day and year totals.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using DecksAndDungeons;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Spring.Comms;
using Microsoft.Xna.Framework.Content;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using BrasaVel.Friends;

namespace DecksAndDungeons.Utils
{
    class DND_Emailer
    {
        /// <summary>
        /// The flags are checked in a set order. IsHack first swaps the opening text, then IsGDPR
        /// clears the body and replaces the subject. With both flags set, the body starts empty but
        /// the save data is still appended at the end.
        /// </summary>
        public static void SendEmail(Player player, bool IsGDPR, bool IsHack = false)
        {
            string s = "Hi Aldezo, \n I have something I'd like to ask about this game...";

            if (IsHack)
                s = "Hi Aldezo, \n I have a problem with my save file...";
                

            string subject = "Tiny Decks & Dungeons - Enquiry";
                if (IsGDPR)
                {
                s = "";
                subject = "Tiny Decks & Dungeons Data Deletion Request";
            }

            BrasaVel.UserData d = player.socialmanager.GetUser();

            // Each lookup overwrites both o and Aa through the out parameter, so a line is
            // appended only for pairs found on that call; pairs that are missing add nothing.
            bool o = false;
            BrasaVel.SocialPair Aa = d.socialpaircontainer.GetThisSocialPair(SocialType.FriendCode, out o);
            if (o)
            { s += "\n FriendCode: " + Aa.UID;
            }
            Aa = d.socialpaircontainer.GetThisSocialPair(SocialType.TrueMoney, out o);
            if (o)
            {
                s += "\n PIX ID: " + Aa.UID;
            }
            Aa = d.socialpaircontainer.GetThisSocialPair(MainVariables.ThisGame, out o);
            if (o)
            {
                s += "\n DND ID: " + Aa.UID;
            }
            Aa = d.socialpaircontainer.GetThisSocialPair(SocialType.IOS_GAMECENTER, out o);
            if (o)
            {
                s += "\n Game Center: " + Aa.UID;
            }
            Aa = d.socialpaircontainer.GetThisSocialPair(SocialType.Google, out o);
            if (o)
            {
                s += "\n Google Play: " + Aa.UID;
            }
            bool po = false;
            // The guild ID comes from the clan party list rather than from the social pairs, and
            // it has its own found flag.
            BrasaVel.Friends.PartyList Party = d.Partylists.GetThisParty(Spring.Comms.PartyType.Clan, out po);
            if (po)
            {
                string t = Party.GetClanDescriptor().ClanID;
                s += "\n Guild ID: " + t;
            }

            // Both version lines read the installed package through the Android package manager;
            // the save version below comes from Game1 instead.
            s += "\n Version Code: " + Android.App.Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionCode.ToString();

            s += "\n Version Name: " + (Android.App.Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionName).ToString();

            s += "\n Save Version: " + Game1.VersionNumber.ToString();

            // The request text is appended directly after the version lines with no leading line
            // break, so in a GDPR email it continues the last line.
            if (IsGDPR)
            {
                s += "I would like to remove all of my data " +
                    "from your servers, or request access to all data (if any) you have saved related" +
                    " to my account.";

                s += " NOTE - PLEASE SPECIFY YOUR REQUEST WHEN EMAILING US, We will respond as soon as possible";
            }

            if (IsHack)
            {
                // The save string is copied character by character from its last index down to 0,
                // so the body holds it reversed; for example "abc" is written as "cba".
                string SaveString = player.SaveThisPlayer(true);
                s += "\nData:\n";
                for (int i = SaveString.Length - 1; i > -1; i--)
                    s += SaveString[i].ToString();




            }

            GalvoVio.Email_Sender.SendEmail(subject, s, "support@studio.example", Game1.refMainActivity);
        }
    }

    /// <summary>
    /// Standalone simulation; its results are kept in the two static fields so they can be read
    /// after RunSimulation returns.
    /// </summary>
    class DrawSim
    {
        enum TryToToThis { CollectAllCards_FreePlayer, CollectAnyLegendary_FreePlayer, CollectAnyEpicOrBetter_FreePlayer, GetFirstL99Common };

        /// <summary>
        /// Total simulated days, reset to 0 at the start of each run.
        /// </summary>
        internal static long days = 0;

        /// <summary>
        /// Average count over card indices 0 to 15, set after the run ends.
        /// </summary>
        internal static decimal SecondaryAverage = 0;

        internal static void RunSimulation()
        {

            for(int i = 0; i < 5; i++)
                for (int j =0; j < i+1; j++)
            { }


            // Each simulated day makes jujgg draws built with false as the first Cistentry
            // argument and everyday draws built with true; the local days is the step added to the
            // total on each loop pass.
            int jujgg = 12;
            int everyday = 1;
            long days = 1;


            TryToToThis f = TryToToThis.CollectAllCards_FreePlayer;

            bool stop = false;

            bool Secr = false;
            bool Ex = false;

            // One counter per card index returned in item.These. The goal checks treat indices
            // from 48 and from 64 upward as ranges, and every index drawn must be below 80.
            long[] cardfound = new long[(80)];
            long[] dupefound = new long[80];

            long total = 0;
            long totaldupes = 0;

            DrawSim.days = 0;

            SecondaryAverage = 0;

            while (!stop)
            { 
                for (int ee = 0; ee < jujgg; ee++)
                {
                    PlayerDir.ch.Cistentry item = new PlayerDir.ch.Cistentry(false, Secr, Ex, DungeonTiles.DungeonName.Count, -1);

                    for (int op = 0; op < item.These.Count; op++)
                    {
                        // A card's count stops at 99, and later copies go to dupefound and
                        // totaldupes instead. A card already at 99 that is drawn again leaves
                        // cardfound at 99 and raises its duplicate count by one, while total
                        // counts every card drawn.
                        if (cardfound[item.These[op]] < 99)
                        {
                            cardfound[item.These[op]]++;
                        }
                        else
                        {
                            dupefound[item.These[op]]++;
                            totaldupes++;
                        }
                       total++;
                    }
                }

                for (int ee = 0; ee < everyday; ee++)
                {
                    PlayerDir.ch.Cistentry item = new PlayerDir.ch.Cistentry(true, Secr, Ex, DungeonTiles.DungeonName.Count, -1);

                    for (int op = 0; op < item.These.Count; op++)
                    {
                            if (cardfound[item.These[op]] < 99)
                            {
                                cardfound[item.These[op]]++;
                            }
                            else
                            {
                                totaldupes++;
                                dupefound[item.These[op]]++;
                            }
                            total++;                        
                    }
                }

                // The goal is checked once per simulated day, after both draw loops, so a run
                // always covers at least one day.
                switch(f)
                {
                    case TryToToThis.CollectAllCards_FreePlayer:                    

                        bool LLU = true;

                        // Stops only when all 80 counters have reached the 99 cap.
                        for (int i = 0; i < cardfound.Length; i++)
                            if(cardfound[i] < 99)
                            {LLU = false;}

                        if (LLU)
                        {
                            stop = true;
                        }

                        break;
                    case TryToToThis.CollectAnyLegendary_FreePlayer:

                        // Stops as soon as any index from 64 upward has been drawn at least once;
                        // the next case does the same from 48 upward.
                        for (int i = 64; i < cardfound.Length; i++)
                            if (cardfound[i] > 0)
                            { stop = true; }

                        break;
                    case TryToToThis.CollectAnyEpicOrBetter_FreePlayer:

                        for (int i = 48; i < cardfound.Length; i++)
                            if (cardfound[i] > 0)
                            { stop = true; }
                        break;
                    case TryToToThis.GetFirstL99Common:

                        // Stops once any single counter reaches the 99 cap.
                        for (int i = 0; i < cardfound.Length; i++)
                            if (cardfound[i] >= 99)
                            { stop = true; }
                        break;

                }
                
                
                    

                

                // The local days is always 1, so the static total counts loop passes, which equals
                // the number of simulated days.
                DrawSim.days += days;
            }

            int CountTotal = 0;
            // CountTotal sums only the first 16 counters; for example, if they hold 800 in total,
            // SecondaryAverage becomes 800 / 16 = 50.
            for (int i = 0; i < 16; i++)
                CountTotal+=(int)cardfound[i];

            DrawSim.SecondaryAverage = (decimal)(CountTotal/ 16f);

            float years = (DrawSim.days / 365f) ;

            // Years are days divided by 365 as a float, so 730 days prints 2.
            Console.WriteLine("YEARS!" + (DrawSim.days/365f).ToString());

            Console.WriteLine("Days" + DrawSim.days.ToString());
        }


    }
}
