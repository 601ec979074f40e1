/*
 * Configures one Korean font set with its texture page and index range.
 */
using GalvoVio;

namespace DecksAndDungeons
{
	partial class FontSet_Korean_3_CJK : FontBase
	{
		public FontSet_Korean_3_CJK()
		{
			CharacterSet		= CharSet.Character_Set_Korean;
			TextureFileName		= "Fonts/KoreanFont_pg03";
			// endIndex lies 3002 above startIndex.
			startIndex          = 50058;
			endIndex            = 53060;
		}
	}
}
