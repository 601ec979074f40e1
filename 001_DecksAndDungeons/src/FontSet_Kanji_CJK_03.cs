/*
 * Constructor assigns this font a Japanese character set, a texture path, and a fixed start and
 * end index.
 */
using GalvoVio;

namespace DecksAndDungeons
{
    partial class FontSet_Kanji_CJK_03 : FontBase
    {
        public FontSet_Kanji_CJK_03()
        {
            CharacterSet = CharSet.JPN;
            TextureFileName = "Fonts/kanji_v2_03";
            startIndex = 25496;
            endIndex = 28224;
        }
    }
}
