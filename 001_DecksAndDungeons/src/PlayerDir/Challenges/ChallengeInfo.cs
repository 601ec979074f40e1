/*
 * Holds one challenge's settings and builds its starting state. SetUp copies the challenge type
 * into the static PlayerLiveStats.CurentChallenge, resets the forced deck, and sets a damage
 * target of 10. For the ForcedDeck type it then fills the deck with one high-level weapon, three
 * copies of one other card type, and sometimes a bonus shield or trap.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.Deck;
using System.Collections.Generic;

namespace DecksAndDungeons.PlayerDir.Challenges
{
    class ChallengeInfo
    {
        public Summer_ChallengeType challengetype;
        public int r;
        public int TGTDmg;
        public List<EVDeckEntry> forceddeck;

        /// <summary>
        /// Should be called on starting challenge
        /// </summary>
        public void SetUp()
        {
            PlayerLiveStats.CurentChallenge = challengetype;
            forceddeck = new List<EVDeckEntry>();
            TGTDmg = 10;
            if (challengetype == Summer_ChallengeType.ForcedDeck)
            {
                SetUpCustomDeck();
            }
        }
        /// <summary>
        /// Example: if the bonus roll is 0 and the inner roll is 0, the deck holds weapon, three
        /// copies, and an EpicShield, five entries in all. Otherwise it holds four entries, or five
        /// with a LegendaryTrap.
        /// </summary>
        private void SetUpCustomDeck()
        {
            forceddeck = new List<EVDeckEntry>();
            // Next(0,9) returns 0 to 8, and each value maps to a case, so every weapon in the
            // switch has a 1 in 9 chance.
            int r = Game1.Rnd.Next(0, 9);
            EVDeckEntry ii;
            CardType weaponpick = CardType.EpicSpear;
            switch (r)
            {
                case 0: weaponpick = CardType.EpicSword; break;
                case 1: weaponpick = CardType.EpicLongSword; break;
                case 2: weaponpick = CardType.EpicHammer; break;
                case 3: weaponpick = CardType.EpicBow; break;
                case 4: weaponpick = CardType.EpicDagger; break;
                case 5: weaponpick = CardType.EpicAxe; break;
                case 6: weaponpick = CardType.EpicBomb; break;
                case 7: weaponpick = CardType.EpicTorch; break;
                case 8: weaponpick = CardType.EpicBlunderbus; break;
                default: weaponpick = CardType.EpicSpear; break;
            }
            ii = new EVDeckEntry()
            {
                cardtype = weaponpick,
                level = 76
            };
            forceddeck.Add(ii);
            int alt = 3;
            // One card type is drawn once and reused for all three entries, so the copies are
            // always identical. Their level is left at its default.
            CardType attacksonly = (CardType)Game1.Rnd.Next(0, 9);
            for (int i = 0; i < alt; i++)
            {
                ii = new EVDeckEntry()
                {
                    cardtype = attacksonly
                };
                forceddeck.Add(ii);
            }

            // A roll of 0 from Next(0,7) adds a bonus card, a 1 in 7 chance. Inside it, a 1 in 5
            // roll gives a shield and the rest give a trap, both at level 31.
            if (Game1.Rnd.Next(0, 7) == 0)
            {
                r = Game1.Rnd.Next(0, 5);
                if (r == 0)
                {
                     ii = new EVDeckEntry()
                    {
                        cardtype = CardType.EpicShield,
                        level = 31
                    };
                forceddeck.Add(ii);
                }
                else
                {
                    ii = new EVDeckEntry()
                    {
                        cardtype = CardType.LegendaryTrap,
                        level = 31
                    };
                    forceddeck.Add(ii);
                }
            }
        }
    }
}
