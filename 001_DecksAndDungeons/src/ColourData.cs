/*
 * Supplies fixed colours and a per-rarity card colour as Vector3 RGB values scaled from 0–255
 * bytes into the 0–1 range.
 */
using DecksAndDungeons.Cards;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons
{
    class ColourData
    {
        /// <summary>
        /// Constant colours
        /// </summary> 
        internal static Vector3 Gold = new Vector3(255, 185, 0) / 255;
        /// <summary>
        /// Each channel is divided by 255; for example, 180 red becomes about 0.706.
        /// </summary>
        internal static Vector3 BadRed = new Vector3(180, 20, 20) / 255;
        internal static Vector3 GoodGreen = new Vector3(40, 170, 40) / 255;

        internal static Vector3 GetRarityColour(RarityType rarity)
        {
            switch (rarity)
            {
                case RarityType.Common: return new Vector3(55, 55, 55) / 255; //GREY
                case RarityType.Uncommon: return new Vector3(55, 203, 141) / 255; //GREEN
                case RarityType.Rare: return new Vector3(85, 145, 233) / 255; //BLUE
                case RarityType.Epic: return new Vector3(155, 56, 230) / 255; //PURPLE
                case RarityType.Legendary: return new Vector3(232, 128, 18) / 255; //ORANGE
                // Any rarity not listed falls back to the same grey as Common.
                default: return new Vector3(55, 55, 55) / 255;
            }
        }
    }
}
