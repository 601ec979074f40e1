/*
 * Picks one of twelve localized advice lines at random, each equally likely, for the fail-screen
 * advisor to speak.
 */
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.FailScreen
{
    internal class FailAdvisorText
    {
        internal static string GetAdvice()
        {
            // Next(0, 12) excludes the upper bound, so the index runs from 0 to 11. Indices 0 to
            // 10 map in order to text ids 433 to 443; for example, index 4 gives 437.
            int AdviceIndex = Game1.Rnd.Next(0, 12);
            string result = "";
            switch (AdviceIndex)
            {
                case 0:
                    result = Localization.GetText(433);
                    break;
                case 1:
                    result = Localization.GetText(434);
                    break;
                case 2:
                    result = Localization.GetText(435);
                    break;
                case 3:
                    result = Localization.GetText(436);
                    break;
                case 4:
                    result = Localization.GetText(437);
                    break;
                case 5:
                    result = Localization.GetText(438);
                    break;
                case 6:
                    result = Localization.GetText(439);
                    break;
                case 7:
                    result = Localization.GetText(440);
                    break;
                case 8:
                    result = Localization.GetText(441);
                    break;
                case 9:
                    result = Localization.GetText(442);
                    break;
                case 10:
                    result = Localization.GetText(443);
                    break;
                // Only index 11 reaches this branch and gets text id 444. So every roll assigns a
                // localized string, and the empty initial value is always overwritten.
                default:
                    result = Localization.GetText(444);
                    break;
            }
            return result;
        }
    }
}
