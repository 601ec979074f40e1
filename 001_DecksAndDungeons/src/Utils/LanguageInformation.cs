/*
 * Supplies the list of languages the game offers, in the fixed order they are added.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using DecksAndDungeons;
using DecksAndDungeons.Utils;
using GalvoVio.Localization;
using System.Collections.Generic;

namespace DecksAndDungeons.Utils
{
    class LanguageInformation
    {
        //Add it in the order of preference. Have English at the top as a fallback.
        static List<Language> languages;
        /// <summary>
        /// The list is built on the first call and cached in the static field. Later calls return
        /// that same instance, so a caller that changes it changes it for every caller.
        /// </summary>
        internal static List<Language> GetSupportedLanguages()
        {
            if (languages == null)
            {
                languages = new List<Language>();
                    languages.Add(Language.English);
                    languages.Add(Language.French);
                languages.Add(Language.Spanish);
                languages.Add(Language.German);
                languages.Add(Language.Italian);
                languages.Add(Language.Portuguese);
                languages.Add(Language.Russian);
                languages.Add(Language.Chinese);
                languages.Add(Language.Korean);
                languages.Add(Language.Japanese);
                languages.Add(Language.Armenian);


            }
            return languages;
        }
    }
}
