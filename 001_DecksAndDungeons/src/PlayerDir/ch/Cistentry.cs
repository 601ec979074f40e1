/*
 * Builds a list of card type values from weighted rarity rolls, and can save and restore that
 * list. Given a dungeon and floor, it makes three cards using per-floor rarity percentages.
 * Otherwise a premium roll makes five cards, or six with Vip, then guarantees some rarer cards. A
 * normal roll makes three, or four with Vip, mostly common cards. Each chosen rarity becomes a
 * uniformly random card type of that rarity via GTC.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.DungeonTiles;
#endregion

namespace DecksAndDungeons.PlayerDir.ch
{
    class Cistentry
    {
        public List<int> These;
        public Cistentry(bool IsPremiums, bool Vip, bool EventBonus = false, DungeonName dng = DungeonName.Count, int Floor = -1)
        {
            // DungeonName.Count is the default and selects the premium and normal paths below. Any
            // other value takes the dungeon path, where only dungeon 0 is handled and the rest
            // throw.
            if (dng != DungeonName.Count)
            {
                 These = new List<int>();
                // per[a] is the percent chance for the rarity whose enum value is a. Each floor
                // row sums to 100, and floors 4 and above use the default row.
                int[] per = new int[5];
                if (dng == 0)
                {
                    switch (Floor)
                    {
                        case 0:
                            per[0] = 90;
                            per[1] = 10;
                            break;
                        case 1:
                            per[0] = 84;
                            per[1] = 15;
                            per[2] = 1;
                            break;
                        case 2:
                            per[0] = 74;
                            per[1] = 25;
                            per[2] = 1;
                            break;
                        case 3:
                            per[0] = 63;
                            per[1] = 35;
                            per[2] = 2;
                            break;
                        default:
                            per[0] = 53;
                            per[1] = 45;
                            per[2] = 2;
                            break;
                    }
                }
                else
                { throw new Exception("Do the other towers"); }
                // Rolls three cards. A roll of 0 to 99 is compared against running sums. Example:
                // on floor 1 (84, 15, 1), a roll of 95 passes 84 and stops at 99, giving index 1.
                // A roll of 99 reaches 100, giving index 2.
                for (int i = 0; i < 3; i++)
                {
                    int r = Game1.Rnd.Next(0, 100);
                    int co = 0;
                    bool Cont = false;

                    for (int a = 0; a < per.Length; a++)
                    {
                        co += per[a];
                        if (r < co && !Cont)
                        {
                            These.Add(GTC((RarityType)a));
                            Cont = true;
                            break;
                        }
                    }
                }

                // Returns early so the premium and normal paths below never run for a dungeon
                // roll.
                return;
            }
            int VIp = 0;
            if (Vip) { VIp = 1; }
            These = new List<int>();
            if (IsPremiums)
            {
                for (int i = 0; i < 5 + VIp; i++)
                {
                    These.Add(Prem(EventBonus));
                }
                // Counts Uncommon cards. If every card is Uncommon, slot 3 becomes Rare and checkx
                // drops to 4 + VIp, so the next check also fires and slot 4 becomes Rare. If
                // exactly 4 + VIp are Uncommon, only slot 4 is replaced, whichever card was the
                // odd one.
                int checkx = 0;
                for (int i = 0; i < 5 + VIp; i++)
                {
                    if (CardData.GetCardInfo((CardType)These[i]).rarity == RarityType.Uncommon)
                    { checkx++; }
                }
                if (checkx == 5 + VIp)
                {
                    checkx = 4 + VIp;
                    These[3] = RR();
                }
                if (checkx == 4 + VIp)
                {
                    These[4] = RR();
                }

                ScrubP();
            }

            else
            {
                for (int i = 0; i < 3 + VIp; i++)
                {
                    These.Add(softies());
                }

            }
        }

        /// <summary>
        /// Rolls 0 to 199. A roll of 0 gives Epic (1/200), 1 to 6 give Rare (6/200), 7 to 24 give
        /// Uncommon (18/200), and 25 to 199 give Common (175/200).
        /// </summary>
        private int softies()
        {
            int ch = Game1.Rnd.Next(0, 200);
            if (ch < 0) { return LGD(); }
            if (ch < 1) { return EPC(); }
            if (ch < 7) { return RR(); }
            if (ch < 25) { return UNCM(); }
            return CM();
        }
        /// <summary>
        /// Rolls 0 to 99. With EV: Legendary 10%, Epic 30%, Rare 35%, Uncommon 25%. Without:
        /// Legendary 5%, Epic 20%, Rare 30%, Uncommon 45%. Premium rolls never give Common.
        /// </summary>
        private int Prem(bool EV)
        {
            int ch = Game1.Rnd.Next(0, 100);
            if (EV)
            {
                if (ch < 10) { return LGD(); }
                if (ch < 40) { return EPC(); }
                if (ch < 75) { return RR(); }

                return UNCM();
            }
            else
            {
                if (ch < 5) { return LGD(); }
                if (ch < 25) { return EPC(); }
                if (ch < 55) { return RR(); }
                return UNCM();
            }
        }

        private int LGD() { return GTC(RarityType.Legendary); }
        private int EPC() { return GTC(RarityType.Epic); }
        private int RR() { return GTC(RarityType.Rare); }
        private int UNCM() { return GTC(RarityType.Uncommon); }
        private int CM() { return GTC(RarityType.Common); }
        /// <summary>
        /// Scans card types from 0 up to PlayerCardsCount and collects those with the requested
        /// rarity, then returns one uniformly at random. An empty match list makes the indexer
        /// throw.
        /// </summary>
        private int GTC(RarityType rarity)
        {
            var xx = new List<CardType>();
            for (int a = 0; a < (int)CardType.PlayerCardsCount; a++)
            {
                if (CardData.GetCardInfo((CardType)a).rarity == rarity)
                {
                    xx.Add((CardType)a);
                }
            }
            return (int)xx[Game1.Rnd.Next(0, xx.Count)];
        }

        /// <summary>
        /// Reads the count written by SaveCistentry, then that many ints, in the same order.
        /// </summary>
        public Cistentry(GalvoVio.Reader reader)
        {
            int c = 0; reader.ReadInt("c", ref c);
            These = new List<int>();
            for (int i = 0; i < c; i++)
            {
                var xx = 0; reader.ReadInt("c", ref xx);
                These.Add(xx);
            }
        }
        /// <summary>
        /// If no entry is 48 or above, one uniformly random slot is overwritten with an Epic card.
        /// Otherwise the list is left unchanged.
        /// </summary>
        public void ScrubP()
        {
            bool B = false;
            for (int i = 0; i < These.Count; i++)
            {
                if (These[i] >= 48) { B = true; }
            }
            if (!B)
            { These[Game1.Rnd.Next(0, These.Count)] = EPC(); }
        }
        public void SaveCistentry(GalvoVio.Writer writer)
        {
            writer.WriteInt("c", These.Count);
            for (int i = 0; i < These.Count; i++)
            {
                writer.WriteInt("c", These[i]);
            }
        }
    }
}
