/*
 * Maintains a daily list of five random card offers priced by rarity. SetUpASList steps StartSeed
 * and seeds a Random with it, so each rebuild gives a new list that depends only on the seed.
 * CheckForStockRefresh rebuilds the list when a day was missed and clears HasShuffled, and
 * RefreshStock allows one extra rebuild until then. Each change saves the player, and SaveASList
 * writes fields in the order the reader constructor reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalvoVio.Time;
using GalvoVio;
using GalvoVio.Objects;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.PlayerDir.AS
{
    class ASList
        {

        /// <summary>
        /// Starts between 0 and 4999 and is incremented before every rebuild, so the same saved
        /// seed always yields the same next list.
        /// </summary>
        private int StartSeed;
         public List<AEntry> AEntries;
        DailyCheckIn dailycheckForShuffle;

        bool HasShuffled;
        public ASList()
        {
            StartSeed = Game1.Rnd.Next(0, 5000);
            dailycheckForShuffle = new DailyCheckIn(true);
            SetUpASList();
        }

        public void CheckForStockRefresh(Player player)
        {

            // A new day regenerates the stock and re-enables the manual refresh, then saves the
            // player straight away.
            if (dailycheckForShuffle.CheckMissedADay(Game1.timemanager, out long OutNumber))
            {
                HasShuffled = false;
                SetUpASList();
                player.SaveThisPlayer(false, false);
            }
        }

        public bool HasRefreshedStock()
        {
            return HasShuffled;
        }

        public bool RefreshStock(Player player)
        {
            // Only one manual refresh is allowed until CheckForStockRefresh clears HasShuffled on
            // a new day; a second call returns false and changes nothing.
            if (HasShuffled == false)
            {
                player.dailydata.RefreshAuctionHouse();
                HasShuffled = true;
                SetUpASList();
                player.SaveThisPlayer(false, false);
                return true;
            }
            return false;
        }



        public string SimpleGetTimeUntilnewDay()
        {
            return dailycheckForShuffle.SimpleGetTimeUntilnewDay(Game1.timemanager);
        }

        public void SetUpASList()
        {
            StartSeed++;
            Random rng = new Random(StartSeed);
            AEntries = new List<AEntry>();
            int Amount = 5;
            for(int i = 0; i < Amount; i++)
            {
                AEntry entry = new AEntry();
                entry.rtype = IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.AnyCard;
                // Card type index 0 to 79, whose rarity sets the cost below; a Rare card costs
                // 160, and any rarity not listed throws.
                entry.cardtype = (CardType)rng.Next(0, 80);

                entry.cost = new NumberObfiscatorV1();

                switch(CardData.GetCardInfo(entry.cardtype).rarity)
                {
                    case RarityType.Common: entry.cost.ForceSetNewValue(20); break;
                    case RarityType.Uncommon: entry.cost.ForceSetNewValue(80); break;
                    case RarityType.Rare: entry.cost.ForceSetNewValue(160); break;
                    case RarityType.Epic: entry.cost.ForceSetNewValue(400); break;
                    case RarityType.Legendary: entry.cost.ForceSetNewValue(1600); break;
                    default: throw new Exception("Skipped");
                }


                AEntries.Add(entry);
            }
        }



        public ASList(Reader reader, int VersionNumberForLoad)
        {
            reader.ReadInt("a", ref StartSeed);

            int Count = 0;
            reader.ReadInt("a", ref Count);
            AEntries = new List<AEntry>();
            
            for(int i = 0; i < Count; i++)
            {
                AEntries.Add(new AEntry(reader));
            }

            dailycheckForShuffle = new DailyCheckIn(reader, true );
            // Saves at version 9 or below hold no HasShuffled value, so it stays false for them.
            if(VersionNumberForLoad > 9)
            {
                reader.ReadBool("a",ref HasShuffled);
            }
        }

        public void SaveASList(Writer writer)
        {
            writer.WriteInt("a", StartSeed);

            writer.WriteInt("a",AEntries.Count);
            for (int i = 0; i < AEntries.Count; i++)
            {
                AEntries[i].SaveAEntry(writer);
            }

            dailycheckForShuffle.SaveDailyCheckIn(writer);

            writer.WriteBool("a",HasShuffled);
        }

    }
}
