/*
 * Sets up a Chinese/Japanese glyph set backed by one texture file and a fixed index range.
 */
using GalvoVio;

namespace DecksAndDungeons
{
    partial class FontSet_Kanji_CJK_02 : FontBase
    {
        public FontSet_Kanji_CJK_02()
        {
            this.CharacterSet = CharSet.Chinese_Japanese;
            this.TextureFileName = "Fonts/kanji_v2_02";
            this.startIndex = 22756;
            this.endIndex = 25495;
        }
    }
}
