/*
 * Sets up one font set: ANSI character set, a kanji texture file, and start and end indices.
 */
using GalvoVio;

namespace DecksAndDungeons
{
    partial class FontSet_Kanji_CJK_05 : FontBase
    {
        public FontSet_Kanji_CJK_05()
        {
            CharacterSet = CharSet.ANSI;
            TextureFileName = "Fonts/kanji_v2_05";
            startIndex = 30964;
            endIndex = 33676;
        }
    }
}
