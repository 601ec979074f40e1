/*
 * Configures one kanji font page with its texture file and the character index range it covers.
 */
using GalvoVio;

namespace DecksAndDungeons {
	partial class FontSet_Kanji_CJK_04 : FontBase {
		public FontSet_Kanji_CJK_04() : base() {
			CharacterSet = CharSet.Kanji;
			TextureFileName = "Fonts/kanji_v2_04";
			startIndex = 28225;
			endIndex = 30963;
		}
	}
}
