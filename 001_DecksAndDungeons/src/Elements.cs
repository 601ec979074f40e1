/*
 * Converts an exact, case-sensitive element name to its ElementType, and throws for any other
 * text.
 */
using System;

namespace DecksAndDungeons
{
    class Elements
    {
        internal static ElementType GetStringToElement(string Text)
        {
            switch (Text)
            {
                case "Neutral": return ElementType.Neutral;
                case "Forest": return ElementType.Forest;
                case "Water": return ElementType.Water;
                case "Fire": return ElementType.Fire;
            }
            // Reached for null, empty or differently cased input such as "fire".
            throw new Exception("Bahhh");
        }
    }
}
