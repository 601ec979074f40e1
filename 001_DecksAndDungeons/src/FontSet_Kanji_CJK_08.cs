/*
 * Sets up a kanji font whose glyphs come from one texture, with character indices running from
 * 39133 to 40958.
 */
using GalvoVio;

namespace DecksAndDungeons
{
	partial class FontSet_Kanji_CJK_08 : FontBase
	{
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FontSet_Kanji_CJK_08()
		{
			this.CharacterSet = CharSet.Kanji;

			base.TextureFileName = "Fonts/kanji_v2_08";
			this.startIndex = 39133;
			this.endIndex = 40958;

		}
	}
}
