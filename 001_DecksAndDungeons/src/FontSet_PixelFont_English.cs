using GalvoVio;

namespace DecksAndDungeons
{
    class FontSet_PixelFont_English : FontBase
    {
        public FontSet_PixelFont_English()
        {
            CharacterSet = CharSet.Latin;
            // The 96 codes from space to U+007F fill FontBase's 10 by 10 grid: on the 60 by 110
            // texture each cell is 6 wide and 11 tall, as tall as the Russian page's cells.
            TextureFileName = "Fonts/PixelFont_English";
            startIndex = 32; endIndex = 127;
        }
    }
}
