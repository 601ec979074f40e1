/*
 * Sets up a font for part of the CJK ideographs, drawn from a single texture.
 */
using GalvoVio;

namespace DecksAndDungeons
{
    partial class FontSet_Kanji_CJK_01 : FontBase
    {
        public FontSet_Kanji_CJK_01()
        {
            CharacterSet = CharSet.CJK01;
            TextureFileName = "Fonts/kanji_v2_01";
            // 0x4E00 is the first code point of the Unicode CJK Unified Ideographs block.
            startIndex = 0x4E00; endIndex = 0x58E3;
        }
    }
}
