/*
 * Holds one battle pass reward as a type plus a count and gives it to the player. Give dispatches
 * on the type. Counted currencies and items go straight into player stats. Card and draw rewards
 * set live-stats fields, point StoreGoToThis at the battle pass page, and schedule the
 * card-opening state with a screen fade. Specific cards or monsters repeat one grant as many times
 * as the count, using V1 and V2. GetRewardTypeToString supplies the localized type name that
 * BPEntry puts into its label.
 */
using System;
using DecksAndDungeons.Characters;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir.BP;
using GalvoVio;
using GalvoVio.Objects;
using Localization = GalvoVio.Localization;
namespace DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay
{
    class RewardPackage
    {
        public RewardType rewardtype;
        /// <summary>
        /// Construction sets the count with ForceSetNewValue. Reads go through SmartGetValue here
        /// and through GetUnvallidatedValue in BPEntry.
        /// </summary>
        public NumberObfiscatorV1 Total;
        /// <summary>
        /// Not set by the constructor, so both stay 0 unless assigned elsewhere. Specific cards
        /// read V1 as card type and V2 as level; specific monsters read V1 as character type and V2
        /// as skin.
        /// </summary>
        public int V1;
        public int V2;
        public RewardPackage(RewardType _Rewardtype, int ThisMany)
        {
            Total = new NumberObfiscatorV1();
            Total.ForceSetNewValue( ThisMany);
            rewardtype= _Rewardtype;
        }
        /// <summary>
        /// Seed only affects the randomly chosen card types, and the same Seed always yields the
        /// same card.
        /// </summary>
        public void Give(Player player, int Seed)
        {
            switch (rewardtype)
            {
                case RewardType.Axe:
                    // The axe reward ignores the count.
                    player.stats.GiveAxeHand();
                    break;
                case RewardType.Coin:
                    player.stats.Givegc(Total.SmartGetValue());
                    break;
                case RewardType.EpicCard:
                    // Seeded with Seed * 2, Next(48, 64) picks a CardType value from 48 to 63. The
                    // rare case below seeds with Seed and picks from 32 to 47.
                    Random rEANDOM = new Random(Seed * 2);
                    player.livestats.SC = true;
                    player.livestats.C = (CardType)rEANDOM.Next(48, 64);
                    player.livestats.StoreGoToThis = IAPPageType.BattlePass;
                    Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                    player.cardCollection.GC(player.livestats.C, player);
                    Game1.screenfade.BeginFade(true);
                    break;
                case RewardType.Merc:
                    player.stats.GiveAutoPlay(Total.SmartGetValue());
                    break;
                case RewardType.MonsterKey:
                    player.stats.GiveMonkey(Total.SmartGetValue());
                    break;
                case RewardType.Pill:
                    player.stats.GivePills(Total.SmartGetValue());
                    break;
                case RewardType.PremiumDraw:
                    player.livestats.PRm = true;
                    // Stores the count minus one, so a count of 3 sets PRmC to 2.
                    player.livestats.PRmC = Total.SmartGetValue() - 1;
                    Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                    player.livestats.StoreGoToThis = IAPPageType.BattlePass;
                    Game1.screenfade.BeginFade(true);
                    break;
                case RewardType.Q:
                    player.stats.Givepc(Total.SmartGetValue());
                    break;
                case RewardType.RareCard:
                    Random rARE = new Random(Seed );
                    player.livestats.SC = true;
                    player.livestats.C = (CardType)rARE.Next(32, 48);
                    player.livestats.StoreGoToThis = IAPPageType.BattlePass;
                    Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                    Game1.screenfade.BeginFade(true);
                    player.cardCollection.GC(player.livestats.C, player);
                    break;
                case RewardType.SoftDraw:
                    // Unlike PremiumDraw, SoftDraw ignores the count and only clears PRm before
                    // switching state.
                    player.livestats.PRm = false;
                    Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                    Game1.screenfade.BeginFade(true);
                    player.livestats.StoreGoToThis = IAPPageType.BattlePass;
                    break;
                case RewardType.SpecificCard:
                    {
                        int Amount = Total.SmartGetValue();
                        // Each pass calls GetThisSpecificCard again and gets the same V1 and V2,
                        // so a count of 3 gives the same card at level V2 three times.
                        for(int i = 0; i < Amount; i++)
                        {
                            CardType card = GetThisSpecificCard(out int LEVEL);
                            player.cardCollection.heldcards[(int)card].GiveCard(LEVEL);
                        }
                    }
                    break;
                case RewardType.SpecificMonster:
                    int AmountOfMonsters = Total.SmartGetValue();
                    // Likewise, every monster added has the same type and skin.
                    for (int i = 0; i < AmountOfMonsters; i++)
                    {
                        CharacterType Reward = GetThisSpecificMonster(out int SKIN);
                        player.petmonsters.AddMonsterPetToBasement(Reward, SKIN, true);
                    }
                    break;
                // These four types give nothing through Give.
                case RewardType.NoAdverts:
                    break;
                case RewardType.Dust:
                    break;
                case RewardType.AnyCard:
                    break;
                case RewardType.ClanReward:
                    break;
            }
        }
        /// <summary>
        /// QuickGet is passed straight through to SmartGetValue.
        /// </summary>
        public int GetCount(bool QuickGet)
        {
            return Total.SmartGetValue(QuickGet);
        }
        public CharacterType GetThisSpecificMonster(out int SKIN)
        {
            // Throws unless the package has the matching type, so callers must check rewardtype
            // first; the same rule holds for GetThisSpecificCard.
            if(rewardtype != RewardType.SpecificMonster)
            {
                throw new Exception("iugwef8ysf78srwrf");
            }
            SKIN = V2;
            return (CharacterType)V1; 
        }
        public CardType GetThisSpecificCard(out int Level)
        {
            if (rewardtype != RewardType.SpecificCard)
            {
                throw new Exception("iugwef8ysf78srwrf");
            }
            Level = V2;
            return (CardType)V1;
        }
        /// <summary>
        /// Only the nine listed types have a name. Others, such as Axe, MonsterKey, SpecificCard
        /// and SpecificMonster, reach the throw, and BPEntry's constructor calls this for every
        /// row's package.
        /// </summary>
        internal static string GetRewardTypeToString(RewardType rewardtype)
        {
            switch (rewardtype)
            {
                case RewardType.Q:
                    return Localization.Localization.GetText(97);
                case RewardType.Coin:
                    return Localization.Localization.GetText(100);
                case RewardType.EpicCard:
                    return Localization.Localization.GetText(480);
                case RewardType.Merc:
                    return Localization.Localization.GetText(481);
                case RewardType.Pill:
                    return Localization.Localization.GetText(232);
                case RewardType.PremiumDraw:
                    return Localization.Localization.GetText(482);
                case RewardType.RareCard:
                    return Localization.Localization.GetText(483);
                case RewardType.SoftDraw:
                    return Localization.Localization.GetText(484);
                case RewardType.NoAdverts:
                    return Localization.Localization.GetText(485);

            }
            throw new Exception("Not found");
        }
    }
}
