/*
 * Picks a localized line of dialogue by text ID and counts how many times it has been asked for,
 * through the caller's counter.
 */
using GalvoVio;

namespace DecksAndDungeons.NightTime
{
    class GonkyText
    {


        internal static string GetGonkyText(ref int TotalGonkys)
        {


            // Passed by ref so the caller's running total persists between calls.
            TotalGonkys++;

            int Selection = Game1.Rnd.Next(0, 10);
            // Counts 1 to 4 after the increment always give text 211; from 5 on the choice is the
            // count modulo 21, so count 7 gives 218, 21 gives 211 again and 26 gives 216.
            if (TotalGonkys < 5)
            {
                Selection = 0;
            }
            else
            { 
                Selection = TotalGonkys % 21;
            }
            // The tutorial line overrides the selection, but the counter has still been advanced.
            if(TutorialManager.ActiveTutorial==TutorialType.HasTaightPills)
            {
                return GalvoVio.Localization.Localization.GetText(658);
            }


            switch (Selection)
            {
                case 0:
                    return GalvoVio.Localization.Localization.GetText(211);
                case 1:

                    return GalvoVio.Localization.Localization.GetText(212);
                case 2:
                    return GalvoVio.Localization.Localization.GetText(213);

                case 3:
                    return GalvoVio.Localization.Localization.GetText(214);
                case 4:
                    return GalvoVio.Localization.Localization.GetText(215);

                case 5:
                    return GalvoVio.Localization.Localization.GetText(216);
                case 6:

                    return GalvoVio.Localization.Localization.GetText(217);
                case 7:
                    return GalvoVio.Localization.Localization.GetText(218);

                case 8:
                    return GalvoVio.Localization.Localization.GetText(219);

                case 9:
                    return GalvoVio.Localization.Localization.GetText(220);
                case 10:

                    return GalvoVio.Localization.Localization.GetText(221);
                case 11:
                    return GalvoVio.Localization.Localization.GetText(222);

                case 12:
                    return GalvoVio.Localization.Localization.GetText(223);
                case 13:
                    return GalvoVio.Localization.Localization.GetText(224);

                case 14:
                    return GalvoVio.Localization.Localization.GetText(225);
                case 15:

                    return GalvoVio.Localization.Localization.GetText(226);
                case 16:
                    return GalvoVio.Localization.Localization.GetText(227);

                case 17:
                    return GalvoVio.Localization.Localization.GetText(228);
                // Selections 18 and 20 have no case and take the default, text 230.
                case 19:
                    return GalvoVio.Localization.Localization.GetText(229);

                default:

                    return GalvoVio.Localization.Localization.GetText(230);



            }









        }



    }
}
