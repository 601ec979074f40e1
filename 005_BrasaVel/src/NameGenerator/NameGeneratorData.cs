using System;

namespace BrasaVel.NameGenerator
{
    /// <summary>
    /// Word lists for names a player can pick: display names and party names.
    /// </summary>
    public class NameGeneratorData
    {
        static readonly String[] Adjectives = { "Brave", "Swift", "Clever", "Mighty", "Silent", "Lucky", "Bold", "Wild", "Golden", "Iron", "Shadow", "Crimson" };
        static readonly String[] Nouns = { "Fox", "Wolf", "Dragon", "Knight", "Raven", "Bear", "Hawk", "Mage", "Tiger", "Golem", "Rogue", "Viper" };
        static readonly String[] PluralNouns = { "Dragons", "Wolves", "Knights", "Ravens", "Bears", "Hawks", "Mages", "Tigers", "Golems", "Rogues", "Vipers", "Foxes" };

        /// <summary>
        /// An adjective, a noun and a number up to 99, e.g. "SwiftFox42".
        /// </summary>
        public static String GetAnyName(Random rnd)
        {
            return Adjectives[rnd.Next(Adjectives.Length)] + Nouns[rnd.Next(Nouns.Length)] + rnd.Next(100);
        }

        /// <summary>
        /// "The" and a plural noun, e.g. "The Golden Wolves".
        /// </summary>
        public static String GetPluralNoun()
        {
            Random rnd = SocialManagerMain.rnd;
            return "The " + Adjectives[rnd.Next(Adjectives.Length)] + " " + PluralNouns[rnd.Next(PluralNouns.Length)];
        }
    }
}
