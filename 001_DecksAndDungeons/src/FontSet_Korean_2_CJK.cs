/*
 * Sets up one Korean font page from its constructor: Unicode text, its texture file, and a start
 * and end index.
 */
using GalvoVio;

namespace DecksAndDungeons
{
    partial class FontSet_Korean_2_CJK : FontBase
    {
        public FontSet_Korean_2_CJK()
        {
            CharacterSet = CharSet.Unicode;
            TextureFileName = "Fonts/KoreanFont_pg02";
            startIndex = 47048;
            endIndex = 50057;
        }
    }
}
