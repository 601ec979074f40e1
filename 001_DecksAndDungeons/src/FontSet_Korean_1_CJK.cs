/*
 * Configures a Korean font page in its constructor by setting the character set, texture file path
 * and character index range.
 */
using GalvoVio;

namespace DecksAndDungeons
{
    partial class FontSet_Korean_1_CJK : FontBase
    {
        public FontSet_Korean_1_CJK()
        {
            CharacterSet = GalvoVio.CharSet.Korean;
            TextureFileName = "Fonts/KoreanFont_pg01";
            startIndex = 44032;
            endIndex = 47047;
        }
    }
}
