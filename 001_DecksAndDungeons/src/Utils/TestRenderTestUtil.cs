/*
 * Walks every language through localized strings 0 to 1449 and draws each one on a blacked-out
 * screen with dummy arguments. During the English pass, UpdateTestRenderTestUtil counts each
 * string's brace placeholders into FomatThese, and DrawTestRenderTestUtil uses that count to
 * choose how many FORMAT arguments to pass. Update only advances after Draw has set HasRendered,
 * so each string is drawn before the next one is selected. The run ends by throwing once the last
 * language is finished.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.Utils
{
    class TestRenderTestUtil
    {
        int StringIndex = 0;
        int LanguagetestingNow = 0;
        /// <summary>
        /// Must begin with English, because placeholder counts are only gathered while the language
        /// index is 0 and are then reused for every later language.
        /// </summary>
        List<Language> alllaguages = null; 
        Vector2Int[] FomatThese = null; 

        bool HasRendered;
        BlackOut blackout;
        public TestRenderTestUtil(Player player)
        {
            blackout = new BlackOut(768); 
            alllaguages = LanguageInformation.GetSupportedLanguages();
            if (alllaguages[0]!=Language.English)
            {
                throw new Exception("needs to start with english"); 
            }

            // One slot per string index. A null slot means no placeholder was found; otherwise X
            // holds the language index and Y holds the placeholder count.
            FomatThese = new Vector2Int[1450]; 
            player.stats.SetLanguage(alllaguages[LanguagetestingNow], player); 
        }

        public void UpdateTestRenderTestUtil(Player player)
        {
            if (LanguagetestingNow == 0)
            {

                string text = Localization.GetText(StringIndex);
                // A '{' counts when the character two places later is '}', so "{0} of {1}" gives Y
                // = 2; the length check keeps i + 2 inside the string.
                for (int i = 0; i < text.Length; i++) // gotta find the max  "{X}"
                {
                    if (text[i] == '{')
                    {
                        if (i < text.Length - 2 && text[i + 2] == '}')
                        {
                            if (FomatThese[StringIndex] == null)
                            {
                                FomatThese[StringIndex] = new Vector2Int(LanguagetestingNow, 0);
                            }
                            FomatThese[StringIndex].Y++;

                        }




                    }
                }
            }
            if (HasRendered)
            {
                HasRendered = false;
                StringIndex++;
                // After 1450 strings the next language is set, and once the index passes the last
                // language the exception stops the run.
                if (StringIndex==1450)
                {
                    LanguagetestingNow++;
                    StringIndex = 0;
                    if (LanguagetestingNow>=alllaguages.Count)
                    {
                        throw new Exception("TEXT COMPLETE!");
                    }
                    player.stats.SetLanguage(alllaguages[LanguagetestingNow], player);
                }
            }

        }

        public void DrawTestRenderTestUtil()
        {
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
            string text = Localization.GetText(StringIndex);
            if (FomatThese[StringIndex]!=null)
            {
                // Y selects how many FORMAT arguments are passed, from 1 to 6; any count above 6
                // throws.
                switch (FomatThese[StringIndex].Y)
                {
                    case 1:
                        TextFunctions.DrawJustifiedText(String.Format(text, "FORMAT0"), 3, new Vector2(512, 300), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, false);
                        break;
                    case 2:
                        TextFunctions.DrawJustifiedText(String.Format(text, "FORMAT0","FORMAT1"), 3, new Vector2(512, 300), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, false);
                        break;
                    case 3:
                        TextFunctions.DrawJustifiedText(String.Format(text, "FORMAT0", "FORMAT1", "FORMAT2"), 3, new Vector2(512, 300), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, false);
                        break;
                    case 4:
                        TextFunctions.DrawJustifiedText(String.Format(text, "FORMAT0", "FORMAT1", "FORMAT2", "FORMAT3"), 3, new Vector2(512, 300), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, false);
                        break;
                    case 5:
                        TextFunctions.DrawJustifiedText(String.Format(text, "FORMAT0", "FORMAT1", "FORMAT2", "FORMAT3", "FORMAT4"), 3, new Vector2(512, 300), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, false);
                        break;
                    case 6:
                        TextFunctions.DrawJustifiedText(String.Format(text, "FORMAT0", "FORMAT1", "FORMAT2", "FORMAT3", "FORMAT4", "FORMAT5"), 3, new Vector2(512, 300), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, false);
                        break;
                    default:
                        throw new Exception("Unsupported, just add another case above");
                        
                }
            }
            else
            {
                TextFunctions.DrawJustifiedText(Localization.GetText(StringIndex), 3, new Vector2(512, 300), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, false);
            }
            // Tells the next update that this string has been shown, which lets it advance.
            HasRendered = true; 
        }
    }
}
