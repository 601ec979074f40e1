/*
 * Holds the state of one cell of the dungeon map grid: whether it is a room, which sides are open,
 * its type flags, progress flags and items bought in its shop. IsNoType reports a room carrying
 * none of ten special type flags, which the map layout uses when counting or picking plain rooms.
 */
using DecksAndDungeons.IAPStore.IAPSUmmary;
using Microsoft.Xna.Framework;
using GalvoVio;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.GamePlay.MapScreen.RLayout
{
    internal class RoomAndExits
    {
       
        public bool LeftOpen;
        public bool RightOpen;
        public bool TopOpen;
        public bool DownOpen;
        public bool IsRoom;

        public int Seed;

        public int Threat;
        public int Reputation;

        public bool HasBeenBeaten;
        public bool IsUnlocked;


        public bool IsBoss;

      
        public bool AcceptedChallenge;
        public bool RejectedChallenge;
        public bool ClaimedChallenge;

        public bool isDarkness;
        public bool IsTreasure;
        public bool IsChallenge;
        public bool IsExit;
        public int StyleIndex;
        public bool IsShop;

        public bool IsLinkGate;
        public bool IsDeadMan;
        public bool IsPrisoner;

        public bool IsGiantMobRoom;

        public List<IAPStore.IAPSUmmary.BattlePassDisplay.RewardType> thingstosell;
        /// <summary>
        /// Indices of shop items already bought. ShopThingBuy keeps the list free of duplicates, so
        /// buying index 2 twice stores it only once.
        /// </summary>
        public List<int> StuffPurchaseInShop = new List<int>();

        public bool IsCustomRoom;


        public bool LinkGateHasBeenUsed;

        /// <summary>
        /// A new cell starts as a non-room. The layout constructor turns the start cell into a
        /// room, and the layout's unlock methods turn other cells into rooms.
        /// </summary>
        public RoomAndExits()
        {
            IsRoom = false;
        }

        public void ShopThingBuy(int Index)
        {
            if (!StuffPurchaseInShop.Contains(Index))
            {
                StuffPurchaseInShop.Add(Index);
            }
        }

        public void SetAsCustomRoom()
        {
            IsCustomRoom = true;
        }
        /// <summary>
        /// isDarkness, IsRoom and the challenge progress flags are not checked, so a darkened plain
        /// room still reports no type.
        /// </summary>
        public bool IsNoType()
        {
            return !IsBoss && !IsChallenge && !IsDeadMan && !IsExit && !IsLinkGate && !IsPrisoner && !IsShop && !IsTreasure && !IsCustomRoom && !IsGiantMobRoom;
        }
    }
}
