/*
 * Redeems promo codes for a player, or only describes what a code would give. A code's payload is
 * either one of five fixed strings, each granting a whole IAPTYPE through Gavo, or a small text
 * script. The script is parsed character by character into rewards such as gold, Quantonium,
 * monster keys, specific cards or basement monsters. Grant mode gives the rewards, posts
 * notifications unless they are suppressed, saves the player and returns null. Display mode gives
 * nothing and returns a list of reward packages instead.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using DecksAndDungeons;
namespace DecksAndDungeons.Utils
{
    class cds
    {
       /// <summary>
       /// OverrideWIthThis supplies the code directly; without it, the next code is taken from the
       /// user's container through UsePromoCode, even in display mode. SkipTRC only suppresses
       /// notifications, and the rewards are still given.
       /// </summary>
       public List<DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage> cdsr(Player player, BrasaVel.User.PromoCodes.PromoCode OverrideWIthThis = null, bool JustGetDisplayDataDONOTGIVE = false, bool SkipTRC = false)
        {
            List<DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage> TRC_Rewards = new List<IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage>();

            BrasaVel.User.PromoCodes.PromoCode PromoCode;
            if (OverrideWIthThis != null)
                PromoCode = OverrideWIthThis;
            else 
                PromoCode = player.socialmanager.GetUser().promocodecontainer.UsePromoCode();

            // The default case below sets this to false, which turns on the character parser; a
            // fixed payload skips parsing entirely.
            bool IsFixedPayload = true;

            // Fixed payloads add nothing to TRC_Rewards, so in display mode they return an empty
            // list.
            switch(PromoCode.PayLoad )
            {
                case "tyealk":
                    if (!JustGetDisplayDataDONOTGIVE)
                    {
                        player.livestats.Gavo(IAPTYPE.BattlePass01, player);
                        if(!SkipTRC)
                        TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("REDEEMED: BATTLE PASS", TRC_Helper.Notifications.NotificationType.Generic));
                    }
                    break;
                case "Mnstrt":
                    if (!JustGetDisplayDataDONOTGIVE)
                    {
                        player.livestats.Gavo(IAPTYPE.MonsterKeys, player);
                        if (!SkipTRC)
                        TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("REDEEMED: MONSTER KEYS", TRC_Helper.Notifications.NotificationType.Generic));
                    }
                    break;
                case "Nads":
                    if (!JustGetDisplayDataDONOTGIVE)
                    {
                        player.livestats.Gavo(IAPTYPE.NoAds, player);
                        if (!SkipTRC)
                        TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("REDEEMED: DISABLE ADVERT PACK", TRC_Helper.Notifications.NotificationType.Generic));
                    }
                    break;
                case "lmyt":
                    if (!JustGetDisplayDataDONOTGIVE)
                    {
                        player.livestats.Gavo(IAPTYPE.TimeLimitedOffer_Ch, player);
                        if (!SkipTRC)
                        TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("REDEEMED: STARTER PACK", TRC_Helper.Notifications.NotificationType.Generic));
                    }
                    break;
                case "lymt2":
                    if (!JustGetDisplayDataDONOTGIVE)
                    {
                        player.livestats.Gavo(IAPTYPE.TimeLimitedOffer_Ex, player);
                        if (!SkipTRC)
                        TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("REDEEMED: STARTER PACK", TRC_Helper.Notifications.NotificationType.Generic));
                    }
                    break;
                default:
                    IsFixedPayload = false;
                    break;
            }

            // bffyy holds the reward kind, which is the token closed by '-'. currentclearout
            // collects the characters of the token being read, and every delimiter clears it.
            string bffyy = "";

            string currentclearout = "";

            // Parsed numbers: Value is closed by ':', Value2 by '*' and Value3 by ']'. Each reward
            // kind below reads a different subset of them.
            int Value = 0;
            int Value2 = 0;
            int Value3 = 0;

            // Payload grammar by example: "H-500:@" sets kind H and Value 500, then '@' gives 500
            // through Givegc. "C-12:3*2]@" sets Value 12, Value2 3 and Value3 2, then calls
            // heldcards[12].GiveCard(2) three times. Several rewards can follow one another in one
            // payload.
            for (int i = 0; !IsFixedPayload && i < PromoCode.PayLoad.Length; i++)
            {
                if (PromoCode.PayLoad[i] == '-')
                {
                    bffyy = currentclearout;
                    currentclearout = "";
                }

                else if (PromoCode.PayLoad[i] == ':')
                {
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text. That
                    // leaves the method before the save, after any earlier rewards in the payload
                    // have already been given.
                    Value = Convert.ToInt32(currentclearout);
                    currentclearout = "";
                }
                
                else if (PromoCode.PayLoad[i] == '*')
                {
                    Value2 = Convert.ToInt32(currentclearout);
                    currentclearout = "";
                }
                else if (PromoCode.PayLoad[i] == ']')
                {
                    Value3 = Convert.ToInt32(currentclearout);
                    currentclearout = "";
                }

                else if (PromoCode.PayLoad[i] == '>')
                {
                    // In grant mode, '>' posts the text read so far as a free-form notification
                    // unless SkipTRC is set; in display mode it adds nothing to the list.
                    if(!JustGetDisplayDataDONOTGIVE)
                    if(!SkipTRC)
                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo(currentclearout, TRC_Helper.Notifications.NotificationType.Generic));
                 
                    currentclearout = "";
                }

                else if (PromoCode.PayLoad[i] == '@')
                {


                    // After each known kind, Value and bffyy reset, but Value2 and Value3 carry
                    // over to the next reward in the payload. An unknown kind letter resets
                    // nothing but the token.
                    switch (bffyy)
                    {
                        case "B":
                            // Basement monsters need both a positive type in Value and a positive
                            // count in Value3. Value2 is passed to each AddMonsterPetToBasement
                            // call, and display mode records it as V2 with the type as V1.
                            if (Value > 0 && Value3 > 0)
                            {
                                if (!JustGetDisplayDataDONOTGIVE)
                                {
                                    for (int i2 = 0; i2 < Value3; i2++)
                                        player.petmonsters.AddMonsterPetToBasement((Characters.CharacterType)Value, Value2, true);

                                    if (!SkipTRC)
                                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("" + EnemyData.GetEnemyDisplayName((Characters.CharacterType)Value) + " has been added to your basement", TRC_Helper.Notifications.NotificationType.Generic));

                                }
                                else
                                { TRC_Rewards.Add(new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.SpecificMonster, Value3)); TRC_Rewards[TRC_Rewards.Count - 1].V1 = Value; TRC_Rewards[TRC_Rewards.Count - 1].V2 = Value2; }
                            }
                            Value = 0; bffyy = ""; break;
                        // L, H and M each need only a positive Value, which is the amount given
                        // and also the amount shown in display mode.
                        case "L":
                            if (Value > 0)
                            {
                                if (!JustGetDisplayDataDONOTGIVE)
                                {
                                    player.stats.Givepc((int)Value);
                                    if (!SkipTRC)
                                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("Quantonium + " + Value.ToString(), TRC_Helper.Notifications.NotificationType.Generic));
                                }
                                else
                                { TRC_Rewards.Add(new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q, Value)); }
                            }
                            Value = 0; bffyy = ""; break;
                        case "H":
                            if (Value > 0)
                            {
                                if (!JustGetDisplayDataDONOTGIVE)
                                {
                                    player.stats.Givegc((int)Value);
                                    if (!SkipTRC)
                                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("Gold + " + Value.ToString(), TRC_Helper.Notifications.NotificationType.Generic));
                                }
                                else
                                { TRC_Rewards.Add(new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, Value)); }
                            }
                            Value = 0; bffyy = ""; break;
                        case "M":
                            if (Value > 0)
                            {
                                if (!JustGetDisplayDataDONOTGIVE)
                                {
                                    player.stats.GiveMonkey(Value);
                                    if (!SkipTRC)
                                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("" + Value.ToString() + " Monster keys recieved!", TRC_Helper.Notifications.NotificationType.Generic));
                                }
                                else
                                { TRC_Rewards.Add(new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.MonsterKey, Value)); }
                            }
                            Value = 0; bffyy = ""; break;
                        // Value is the index into heldcards, Value2 is the number of GiveCard
                        // calls and Value3 is their argument. A Value2 of 0 gives nothing but
                        // still posts the notification.
                        case "C":
                            if (Value > 0)
                            {
                                if (!JustGetDisplayDataDONOTGIVE)
                                {
                                    for (int i2 = 0; i2 < Value2; i2++)
                                        player.cardCollection.heldcards[Value].GiveCard(Value3);

                                    if (!SkipTRC)
                                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("" + Value2.ToString() + " new cards recieved", TRC_Helper.Notifications.NotificationType.Generic));
                                }
                                else
                                { TRC_Rewards.Add(new IAPStore.IAPSUmmary.BattlePassDisplay.RewardPackage(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.SpecificCard, Value2)); TRC_Rewards[TRC_Rewards.Count - 1].V1 = Value; TRC_Rewards[TRC_Rewards.Count - 1].V2 = Value3; }
                            }
                            Value = 0; bffyy = ""; break;
                   
                    }
                    currentclearout = "";
                }
                else
                {
                    // Any other character, digits and letters alike, extends the current token.
                    currentclearout += PromoCode.PayLoad[i];
                }
            }

            // Display mode returns before the save, so nothing is written for it.
            if (JustGetDisplayDataDONOTGIVE)
                return TRC_Rewards;

            // One save covers every reward given above.
            player.SaveThisPlayer(false, false);

            return null;
        }

    }


}
