/*
 * Holds one pet monster's type, level, overworld position, skin, kill count, skill levels and
 * cached HP and damage, and saves and loads them through a Reader and Writer. HP and damage come
 * from Utils.lvlsim.GetMonsterStats for the current type and level, and are looked up again on
 * construction, LevelDown and ResetLevelData. UIDs are taken from the shared counter
 * PetMonsters.CurrentUID, which is advanced each time one is handed out. HeroInfo separately
 * derives a hero health value from the player's level.
 */
using GalvoVio;
using DecksAndDungeons.Characters;
using System;

namespace DecksAndDungeons.PlayerDir.Mnstr
{

    class HeroInfo
    {
        public int Health = 10;//Like a hero therefore..Hp for hero

        /// <summary>
        /// Health is overwritten from the player's current level on every call, so older values are
        /// lost; it is doubled only when livestats.RNg is set and the mode is Normal, e.g. 40
        /// becomes 80.
        /// </summary>
        public void CheckStats(Player player)
        {
            Health = player.livestats.GetHPatThisLevel(player.stats.GetPlayerLevel(false));

            if (player.livestats.RNg)
            {
                if (PlayerLiveStats.GameMode == GameType.Normal)
                {
                    Health *= 2;
                }
            }
        }

    }

    class MonsterPet
    {
        public CharacterType monster;
        public int Level;
        public Vector2Int LocationInOverworld;
        public bool SelectedHeroBuddy;
        public int Skin;//from CharacterColor IDs

        public float HP_Float;//Main Hero not using floats
        public float Damage_Float;

        public int UID;

        /// <summary>
        /// Each call consumes one UID from the shared counter, even if the pet is later thrown
        /// away; the location is copied into a new Vector2Int.
        /// </summary>
        public MonsterPet(CharacterType _monster, int _Level, Vector2Int _LocationInOverworld, int SKn)
        {
            // Three slots, matching the three skill ints SaveMonsterPet writes.
            SkillLevels = new int[3];
            Skin = SKn;
            UID = PetMonsters.CurrentUID;
            PetMonsters.CurrentUID += 1;

            monster = _monster;
            Level = _Level;
            LocationInOverworld = new Vector2Int(_LocationInOverworld);

            Utils.MNSTLVL ml = Utils.lvlsim.GetMonsterStats(_monster, _Level);
            HP_Float = ml.HP;
            Damage_Float = ml.Damage;
        }

        /// <summary>
        /// Level drops by one with no lower bound, and any edits made to HP_Float or Damage_Float
        /// are replaced by the table values for the new level.
        /// </summary>
        public void LevelDown()
        {
            Level -= 1;

            Utils.MNSTLVL ml = Utils.lvlsim.GetMonsterStats(monster, Level);
            HP_Float = ml.HP;
            Damage_Float = ml.Damage;
        }

        /// <summary>
        /// Same lookup as LevelDown but keeps the level, discarding any adjustments to the float
        /// stats.
        /// </summary>
        public void ResetLevelData()
        {
            Utils.MNSTLVL ml = Utils.lvlsim.GetMonsterStats(monster, Level);
            HP_Float = ml.HP;
            Damage_Float = ml.Damage;
        }


        public string GetVariant()
        {
            return "0";
        }

        /// <summary>
        /// Math.Round uses banker's rounding by default, so 12.5 gives 12 and 13.5 gives 14.
        /// </summary>
        public int GetMaxHP()
        {
            return (int)Math.Round(HP_Float);//Apply floats
        }

        public int GetDamage()
        {
            return (int)Math.Round(Damage_Float);//Apply floats
        }
        public int GetLevel()
        {
            return Level;
        }

        /// <summary>
        /// Level 0 sells for 50, level 4 for 250.
        /// </summary>
        public int GetSellValue()
        {
            return (Level + 1) * 50;
        }
        public int KillsWithThisMonster;
        public int[] SkillLevels;

        /// <summary>
        /// Reads fields in the order SaveMonsterPet writes them; saves at version 13 or lower get a
        /// fresh UID, 20 or lower keep Skin at 0, and 59 or lower keep zero kills and skill levels.
        /// </summary>
        public MonsterPet(Reader reader, int VersionNumberForLoad)
        {
            int x = 0; reader.ReadInt("m", ref x); monster = (CharacterType)x;
            reader.ReadInt("m", ref Level);
            LocationInOverworld = new Vector2Int(reader);

            reader.ReadBool("m", ref SelectedHeroBuddy);

            reader.ReadFloat("m", ref HP_Float);
            reader.ReadFloat("m", ref Damage_Float);

            if (VersionNumberForLoad > 13)
            {
                reader.ReadInt("m", ref UID);
            }
            else
            {
                UID = PetMonsters.CurrentUID;
                PetMonsters.CurrentUID += 1;
            }

            if (VersionNumberForLoad > 20)
            {
                reader.ReadInt("m", ref Skin);
            }

            SkillLevels = new int[3];

            if (VersionNumberForLoad > 59)
            {
                reader.ReadInt("m", ref KillsWithThisMonster);
                SkillLevels = new int[3];
                int _x = 0;
                reader.ReadInt("m", ref _x);
                SkillLevels[0] = _x;
                reader.ReadInt("m", ref _x);
                SkillLevels[1] = _x;
                reader.ReadInt("m", ref _x);
                SkillLevels[2] = _x;
            }

        }

        /// <summary>
        /// Always writes the newest layout, so it must be read back with a version above 59.
        /// </summary>
        public void SaveMonsterPet(Writer writer)
        {
            writer.WriteInt("m", (int)monster);
            writer.WriteInt("m", Level);
            LocationInOverworld.SaveVector2Int(writer);
            writer.WriteBool("m", SelectedHeroBuddy);

            writer.WriteFloat("m", HP_Float);
            writer.WriteFloat("m", Damage_Float);

            writer.WriteInt("m", UID);
            writer.WriteInt("m", Skin);

            writer.WriteInt("m", KillsWithThisMonster);

            writer.WriteInt("m", SkillLevels[0]);
            writer.WriteInt("m", SkillLevels[1]);
            writer.WriteInt("m", SkillLevels[2]);
        }

        /// <summary>
        /// Comparison for List.Sort that puts higher levels first: A at level 5 and B at level 3
        /// gives -1, so A sorts ahead.
        /// </summary>
        internal static int SortMonsterPet(MonsterPet A, MonsterPet B)
        {
            if (A.Level > B.Level)
            {
                return -1;
            }
            else if (B.Level > A.Level)
            {
                return 1;
            }
            return 0;
        }
    }
}
