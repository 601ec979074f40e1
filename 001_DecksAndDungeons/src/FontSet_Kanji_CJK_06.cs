/*
 * Sets up one font set that draws its glyphs from one kanji texture over a fixed index range.
 */
using GalvoVio;
namespace DecksAndDungeons
{
    partial class FontSet_Kanji_CJK_06 : FontBase
    {
        public FontSet_Kanji_CJK_06()
        {
            CharacterSet = CharSet.CharsDB;
            TextureFileName = "Fonts/kanji_v2_06";
            // Both bounds are constants, so every instance of this font set covers the same range.
            startIndex = 33677;
            endIndex = 36392;
        }
    }
}
