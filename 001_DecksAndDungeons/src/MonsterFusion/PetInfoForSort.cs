/*
 * Groups pets of one monster type for the fusion screen and orders the groups and their members.
 * Build it with one pet, add the others with AddExtra, then call SubSort. SubSort orders the pets
 * by level, highest first, and refreshes CurentLevel and IsMaxLevel from the top pet. SortMe
 * orders whole groups.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.PlayerDir.Mnstr;
using System;
using System.Collections.Generic;
using System.Linq;
using DecksAndDungeons;

namespace DecksAndDungeons.MonsterFusion
{
    class PetInfoForSort
    {
        public List<MonsterPet> monsterpet;
        public CharacterType monster;

        public bool IsMaxLevel;

        public int CurentLevel;

        public int TotalToBreedMax;

        public PetInfoForSort(MonsterPet Monster)
        {
            monster = Monster.monster;
            monsterpet = new List<MonsterPet>();
            CurentLevel = Monster.Level;
            IsMaxLevel = false;
            // Max means at or above one below the level cap. MonsterArray never adds pets to a max
            // group.
            if(Monster.Level >= FlagSettings.MonsterLevelCap - 1)
            {
                IsMaxLevel = true;
            }

            monsterpet.Add(Monster);
        }

        /// <summary>
        /// Comparison for descending level. Equal levels return 0, and List.Sort is unstable, so
        /// their order is not fixed.
        /// </summary>
        static int SortMonsterPets(MonsterPet A, MonsterPet B)
        {
            if (A.Level > B.Level)
            {
                return (-1);
            }
            else if (A.Level < B.Level)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        



        public void SubSort()
        {
            monsterpet.Sort(SortMonsterPets);
            CurentLevel = monsterpet[0].Level;
            IsMaxLevel = false;
            if (monsterpet[0].Level >= FlagSettings.MonsterLevelCap - 1)
            {
                IsMaxLevel = true;
            }
        }


        public void AddExtra(MonsterPet Monster)
        {
            monsterpet.Add(Monster);
        }

        /// <summary>
        /// Groups with more pets come first, with ties broken by monster enum value, higher first.
        /// </summary>
        public static int SortMe(PetInfoForSort A, PetInfoForSort B)
        {
            if (A.monsterpet.Count > B.monsterpet.Count)
            {
                return (-1);
            }
            else if (A.monsterpet.Count < B.monsterpet.Count)
            {
                return (1);
            }

            if (A.monster > B.monster)
            {
                return (-1);
            }
            else if (A.monster < B.monster)
            {
                return (1);
            }

            return (0);
        }
    }
}
