using System.Collections.Generic;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.Font
{
    /// <summary>
    /// The game's three fonts and the pages each language adds to them. AddFonts gives a font
    /// its base page; LoadLanguage adds the chosen language's pages (FontLoader.LanguageFontSets)
    /// to every font given out so far.
    /// </summary>
    class LoadFontSet
    {
        internal enum FontType
        {
            PixelFont,
            CleanFont,
            ChevyRayRoundabout
        }

        /// <summary>
        /// Languages with text in Content/Localization: the first twelve, as AssetContainer sets up
        /// the localization.
        /// </summary>
        const int LocalizedLanguages = 12;

        static List<SpringFont> fonts = new List<SpringFont>();
        static FontBase English = new FontSet_VFont_English();
        static FontBase PixelEnglish = new FontSet_PixelFont_English();
        static FontBase Roundabout = new FontSet_Roundabout_English();

        /// <summary>
        /// Each font starts from its own English page: the pixel font from the pixel page, the
        /// clean font from Verdana's, the roundabout font from its own.
        /// </summary>
        internal static void AddFonts(SpringFont font, FontType fonttype)
        {
            if (fonttype == FontType.ChevyRayRoundabout)
            {
                font.AddFontSet(Roundabout);
            }
            else if (fonttype == FontType.PixelFont)
            {
                font.AddFontSet(PixelEnglish);
            }
            else
            {
                font.AddFontSet(English);
            }
            fonts.Add(font);
        }

        internal static bool CheckIfLanguageLocalized(Language language)
        {
            SetUpLanguageFontSets();
            return FontLoader.LanguageFontSets.ContainsKey(language);
        }

        /// <summary>
        /// InBackground leaves each font's IsLoadingLanguageFont true until its pages are in.
        /// </summary>
        internal static void LoadLanguage(Language language, bool InBackground)
        {
            SetUpLanguageFontSets();
            foreach (SpringFont font in fonts)
            {
                FontLoader.LoadLanguage(language, font, InBackground);
            }
        }

        /// <summary>
        /// Latin languages need no page past English; Russian adds the wide Cyrillic page, the
        /// Chinese and Japanese languages the eight kanji pages, Korean its four pages.
        /// </summary>
        static void SetUpLanguageFontSets()
        {
            if (FontLoader.LanguageFontSets.Count > 0)
            {
                return;
            }
            List<FontBase> kanji = new List<FontBase>
            {
                new FontSet_Kanji_CJK_01(), new FontSet_Kanji_CJK_02(), new FontSet_Kanji_CJK_03(), new FontSet_Kanji_CJK_04(),
                new FontSet_Kanji_CJK_05(), new FontSet_Kanji_CJK_06(), new FontSet_Kanji_CJK_07(), new FontSet_Kanji_CJK_08()
            };
            List<FontBase> korean = new List<FontBase>
            {
                new FontSet_Korean_1_CJK(), new FontSet_Korean_2_CJK(), new FontSet_Korean_3_CJK(), new FontSet_Korean_4_CJK()
            };
            for (int i = 0; i < LocalizedLanguages; i++)
            {
                FontLoader.LanguageFontSets[(Language)i] = new List<FontBase>();
            }
            FontLoader.LanguageFontSets[Language.Russian].Add(new FontSet_RussianWide_Russian());
            FontLoader.LanguageFontSets[Language.Chinese] = kanji;
            FontLoader.LanguageFontSets[Language.Japanese] = kanji;
            FontLoader.LanguageFontSets[Language.Chinese_Simplified] = kanji;
            FontLoader.LanguageFontSets[Language.Chinese_Traditional] = kanji;
            FontLoader.LanguageFontSets[Language.Korean] = korean;
        }
    }
}
