/*
 * Builds per-enemy combat stats from Enemy.csv. EnmyDta reads the header row to find each named
 * column, then turns every data row into an Enmy stored at the index of its CharacterType. The
 * table is static and is loaded on first use by either the constructor or GetEnemy. The Enmy
 * constructor derives HP and DMG from the base values through a fixed sequence of type-specific
 * multipliers and overrides. It keeps the unscaled values in CoreHP and CoreDMG.
 */
using System;
using GalvoVio.FileInOut;

using DecksAndDungeons;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.GData
{
    internal class Enmy
    {
        public int HP;
        public int DMG;
        public int XP4KL;
        public int RepLock;
        public decimal LevelMatch;
        public int Tower;

        public int Rarity = 100;
        public CharacterType character;
        public ElementType Element;

        public int CoreHP;
        public int CoreDMG;
        /// <summary>
        /// HP trace for base 10: 1.5× gives 15, doubled to 30 for most types. StringBall skips the
        /// doubling and then gets half again, 15 + 7 = 22. A variant such as TriclopsVariant goes
        /// from 30 to 45.
        /// </summary>
        public Enmy(int _HP, int _DMG, int _XP4KL, int _RepLock, int _LevelMatch, CharacterType _character, int TWR,ElementType element
            )
        {
            Tower = TWR;
            character = _character;
            CoreHP = _HP;
            CoreDMG = _DMG;
            LevelMatch = _LevelMatch;
            HP = (int)(_HP* 1.5f);
            Element = element;
            // For enum values below 151, the CSV LevelMatch is discarded and recomputed as (value
            // − 1) × 0.66666666. Value 7, for example, gives 3.99999996.
            if ((int)_character < 151)
            {
                LevelMatch = (int)_character -1;
                LevelMatch *= 0.66666666m;
            }
            if (_character == CharacterType.ResidentEye ||
                _character == CharacterType.SoulBlob ||
                _character == CharacterType.StringBall) { }
            else
            {
                HP *= 2;
            }

            // Slimes get exactly one hit point and zero core damage, whatever the CSV says.
            if (_character == CharacterType.BlueSlime ||
              _character == CharacterType.GreenSlime)
            {
                CoreHP = 1;
                CoreDMG = 0;
                HP = 1;
                DMG = 0;
            }
            else if (_character == CharacterType.StringBall)
            {
                HP += (HP/2);
            }

            if (DebugFlags.IsPremiumPCVersion && _character == CharacterType.Nuon)
            {
                // Halves the raw damage by integer division before DMG is derived from it, so 7
                // becomes 3.
                _DMG /= 2;
            }

            // Variant types come after Count in the enum. They receive one more multiplier on top
            // of the earlier scaling: 1.5, 1.2 for VoxelVariant, or 2 for any other variant.
            if (_character > CharacterType.Count )
            {
                if (_character == CharacterType.TriclopsVariant ||
           _character == CharacterType.CacodemonVariant ||
           _character == CharacterType.ResidentEyeVariant)
                {
                    HP = (int)(HP * 1.5f);
                } else if (_character == CharacterType.YamaubaVariant ||
           _character == CharacterType.SoulBlobVariant)
                {
                    HP = (int)(HP * 1.5f);
                }
                else if (_character == CharacterType.VoxelVariant)
                {
                    HP = (int)(HP * 1.2f);
                }
                else
                {
                    HP *= 2;
                }
            }


            // Enum values below 10 deal 1.5 × damage, truncated, so 7 becomes 10.
            if ((int)_character < 10)
            {
                DMG = (int)(_DMG*1.5f);
            }
            else
            {
                DMG = (int)(_DMG * 1.0f);
            }
        
            XP4KL = _XP4KL;
            RepLock = _RepLock;

            // Runs last, so the boss's HP and DMG ignore all earlier scaling and the CSV values.
            if (_character == CharacterType.BossCacodemon)
            {
                HP = 60;
                DMG = 15;
            }
        }

        /// <summary>
        /// Comparison for List.Sort that orders by RepLock ascending. Ties compare equal, and the
        /// sort does not keep their original order.
        /// </summary>
        internal static int SortByLevelFound(Enmy a, Enmy b)
        {
            if (a.RepLock < b.RepLock) return -1;
            if (a.RepLock > b.RepLock) return 1;
            return 0;
      

            
        }
    }
    internal class EnmyDta
    {
        /// <summary>
        /// Sized to FullCount and indexed by CharacterType. Types with no CSV row stay null, so
        /// GetEnemy returns null for them.
        /// </summary>
        public static Enmy[] enmys;
        public EnmyDta()
        {
            if (enmys == null)
            LoadEnemyData();
        }
        internal static Enmy GetEnemy(CharacterType chatacterype)
        {
            if (enmys == null)
                LoadEnemyData();
            return enmys[(int)chatacterype];
            
        }
        internal static void LoadEnemyData()
        {
            int HP = -1;
            int DMG = -1;
            int XP = -1;
            int HealLock = -1;
            int Name = -1;
            int LevelMatch = -1;
            int Tower = -1;
            int Element = -1;

            CSVFileReader reader = new CSVFileReader();
            reader.Read("Enemy.csv");
            // Header names must match exactly. Unrecognised headers are ignored, and a repeated
            // header keeps its last column.
            for (int j = 0; j < reader.GetColumnCount(); j++)
            {
                switch (reader.GetCell(0, j))
                {
                    case "HP":
                        HP = j; break;
                    case "DMG":
                        DMG = j; break;
                    case "XP4KL":
                        XP = j; break;
                    case "RepLock":
                        HealLock = j; break;
                    case "Name":
                        Name = j; break;
                    case "LevelMatch":
                        LevelMatch = j; break;
                    case "Twr":
                        Tower = j; break;
                    case "Element":
                        Element = j; break;
                }  
            }

            enmys = new Enmy[(int)CharacterType.FullCount];

            // Row 0 is the header. A later row with the same Name overwrites an earlier one, and a
            // non-numeric cell makes Convert.ToInt32 throw a FormatException.
            for (int i = 1; i < reader.GetRowCount(); i++ )
            {
                CharacterType chatacterype = CharacterData.GetStringToCharacterType(reader.GetCell(i, Name));

            
                ElementType elementtpye = Elements.GetStringToElement(reader.GetCell(i, Element));
                enmys[(int)chatacterype] = 
                    new Enmy(
                        (Convert.ToInt32(reader.GetCell(i, HP))), 
                        Convert.ToInt32(reader.GetCell(i, DMG)), 
                        Convert.ToInt32(reader.GetCell(i, XP)), 
                        Convert.ToInt32(reader.GetCell(i, HealLock)),
                        Convert.ToInt32(reader.GetCell(i, LevelMatch)),
                        chatacterype,
                        Convert.ToInt32(reader.GetCell(i, Tower)),
                        elementtpye);
            }



        }
    }
}
