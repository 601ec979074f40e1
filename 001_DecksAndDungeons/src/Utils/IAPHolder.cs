/*
 * Maps each IAPTYPE to its store identifier and back, and connects those types to the IAP manager.
 * The constructor registers every type with the manager, marking the one-time kinds as
 * non-consumable and the rest as consumable. TryToPurchase starts a purchase for one identifier.
 * CheckPurchases later redeems a pending promo code through cds, grants each purchase that the
 * manager reports as ready to consume, and saves the player once if anything was granted.
 * Identifier lookups are linear scans over all types below IAPTYPE.Count.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using DecksAndDungeons;
using GalvoVio;
using GalvoVio.Localization;
using SpringIAP;
using SpringIAP.IAPData;
using SpringIAP.IAP_User;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Spring.Comms;
using Microsoft.Xna.Framework.Content;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.Utils
{
    class IAPHolder
    {
        /// <summary>
        /// Registration is skipped entirely in the Apple demo build, so the manager gets no
        /// identifiers from here.
        /// </summary>
        public IAPHolder(SpringIAPManager springIAPmanager)
        {
            if (DebugFlags.IsAppleDemoVersion)
                return;

            List<IAPIndentifier> mwwer = new List<IAPIndentifier>();
            // IAPTYPE.Count serves as the end marker, so each type before it is registered exactly
            // once.
            for (int i = 0; i < (int)IAPTYPE.Count; i++)
            {
                if (IsThisAOneTimePurchase((IAPTYPE)i))
                {
                    mwwer.Add(new IAPIndentifier(GetIAPIDentifier((IAPTYPE)i), SpringIAP.Purchase.PurchaseType.NonConsumableOneTime));
                }
                else
                {
                    mwwer.Add(new IAPIndentifier(GetIAPIDentifier((IAPTYPE)i), SpringIAP.Purchase.PurchaseType.Consumable));
                }
            }

            string GoogleLicenseKey = "";
            string AppleLicenseKey = "";

            // Both platforms are given the same key string.
            GoogleLicenseKey = "com.aldezo.dnd";
            AppleLicenseKey = "com.aldezo.dnd";

            springIAPmanager.SetUpIdentifiers(mwwer, GoogleLicenseKey, AppleLicenseKey);
        }
        
        /// <summary>
        /// Only these three types are one-time; every other type falls through to false and is
        /// registered as consumable.
        /// </summary>
        internal static bool IsThisAOneTimePurchase(IAPTYPE iap)
        {
            switch(iap)
            {
                case IAPTYPE.NoAds:
                case IAPTYPE.BattlePass01:
                case IAPTYPE.TimeLimitedOffer_Ex:
                return true;

            }
            return false;
        }

        /// <summary>
        /// Reverse of GetIAPIDentifier, found by scanning every type. An identifier that matches
        /// none returns IAPTYPE.Count, which callers must treat as not found.
        /// </summary>
        internal static IAPTYPE GetIAPTYPEFromIDentfier(string iap)
        {
            for (int i = 0; i < (int)IAPTYPE.Count; i++)
            {
                if (GetIAPIDentifier((IAPTYPE)i) == iap)
                {
                    return (IAPTYPE)i;
                }   
            }

            return IAPTYPE.Count;
        }
        /// <summary>
        /// Each type's identifier must be unique, since the reverse lookups return the first type
        /// whose identifier matches.
        /// </summary>
        internal static string GetIAPIDentifier(IAPTYPE iap)
        {
            switch (iap)
            {
                case IAPTYPE.Premium1:
                    return "com.aldezo.dnd.google.t02_hard";
                case IAPTYPE.Premium2:
                    return "com.aldezo.dnd.google.t05_hard";
                case IAPTYPE.Premium3:
                    return "com.aldezo.dnd.google.t10_hard";
                case IAPTYPE.Premium4:
                    return "com.aldezo.dnd.google.t20_hard";
                case IAPTYPE.Premium5:
                    return "com.aldezo.dnd.google.t50_hard";
                case IAPTYPE.Premium6:
                    return "com.aldezo.dnd.google.t60_hard";
                case IAPTYPE.FTBP01:
                    return "com.aldezo.dnd.google.ftbp.t09_hard";
                case IAPTYPE.LevelPack:
                    throw new Exception("NOT DONE");
                case IAPTYPE.BattlePass01:
                    return "com.aldezo.dnd.google.battlepass";
                case IAPTYPE.NoAds:
                    return "com.aldezo.dnd.google.noads";
                case IAPTYPE.TimeLimitedOffer_Ex:
                    return "com.aldezo.dnd.google.timelimitedoffer";
                case IAPTYPE.TimeLimitedOffer_Ch:
                    return "com.aldezo.dnd.google.starterpack";
                case IAPTYPE.MonsterKeys:
                    return "com.aldezo.dnd.google.monsterkey";
            }

            return "NON";
        }

        /// <summary>
        /// Identifiers for the no-ads item and the two offer items, from either store, get
        /// localized names. Any other identifier is cut to the text after its last dot, so
        /// "a.b.t05_hard" becomes "t05_hard"; one without a dot is returned unchanged.
        /// </summary>
        internal static string GetIAPDisplayName(string identifier)
        {
            switch (identifier)
            {
                case "com.aldezo.dnd.google.noads":
                case "com.aldezo.dnd.apple.noads":
                    return Localization.GetText(1141);
                case "com.aldezo.dnd.google.timelimitedoffer":
                case "com.aldezo.dnd.google.starterpack":
                case "com.aldezo.dnd.apple.starterpack":
                case "com.aldezo.dnd.apple.timelimitedoffer":
                    return Localization.GetText(641);
            }

                int found = identifier.LastIndexOf('.');
            if (found < 0)
                return identifier;
            return identifier.Substring(found + 1);
        }

        internal static string GetIAPDisplayName(IAPTYPE iapType)
        {
            return GetIAPDisplayName(GetIAPIDentifier(iapType));
        }

        /// <summary>
        /// The purchase is started only when the manager reports that consumable purchases can be
        /// made. The result is the manager's out flag, so false means either purchases were
        /// unavailable or the start did not succeed.
        /// </summary>
        internal static bool TryToPurchase(SpringIAPManager iapmanager, Player player, string Identifier)
        {
            bool hjkkddx = false;

            if (iapmanager.CanMakePurchase(SpringIAP.Purchase.PurchaseType.Consumable))
            {
                iapmanager.StartPurchase(Identifier, SpringIAP.Purchase.PurchaseType.Consumable, out hjkkddx, player.iapuser);
            }
            if (hjkkddx)
                return true;

            return false;
        }

        /// <summary>
        /// Before store purchases are processed, at most one promo code is redeemed per call
        /// through cds, which saves the player itself.
        /// </summary>
        internal static void CheckPurchases(SpringIAPManager iapmanager, Player player)
        {
            if (player.socialmanager.GetUser() != null)
            {
                if (player.socialmanager.GetUser().promocodecontainer.HasPromoCodesToUse())
                {
                    cds d = new cds();
                    d.cdsr(player);
                }
            }

            List<PurchaseEntry> turn = iapmanager.GetPurchasesThatAreReadyToConsume_ByGame(player.iapuser);

            if (turn.Count > 0)
            {
                bool dfff = false;
                
                for (int i = 0; i < turn.Count; i++)
                {
                    bool jkk = false;
                    // Each ready purchase is matched against every type's identifier; entries that
                    // match no type are not passed to the manager here.
                    for (int j = 0; j < (int)IAPTYPE.Count; j++)
                        if (GetIAPIDentifier((IAPTYPE)j) == turn[i].GetIdentifier())
                        {
                            jkk = true;

                            // The reward is given only when the manager confirms the local
                            // consume, so a failed consume grants nothing.
                            if (iapmanager.GiveStuffToPlayer_localConsume(turn[i], player.iapuser))
                            {
                                player.livestats.Gavo((IAPTYPE)j, player);
                                dfff = true;
                            }
                        }

                }

                // The player is saved once after the loop, and only if at least one purchase was
                // granted.
                if(dfff)
                {
                    player.SaveThisPlayer(false, false);
                }

            }
        }
    }
}
