/*
 * Defines a font whose constructor sets the UTF_32 character set, a texture file path, and start
 * and end indices.
 */
using GalvoVio;

namespace DecksAndDungeons
{
    partial class FontSet_Kanji_CJK_07 : FontBase
    {
        public FontSet_Kanji_CJK_07()
        {
            this.CharacterSet = CharSet.UTF_32;
            this.TextureFileName = "Fonts/kanji_v2_07";
            this.startIndex = 36393;
            this.endIndex = 39132;
        }
    }
}
