using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;

namespace DecksAndDungeons
{
	/// <summary>
	/// A font. 
	/// Consider this the constructor for each of the characters. 
	/// It can help to have a mnenomic for the filename, but each has to be
	/// the same size.
	/// </summary>
	class FontSet_Korean_4_CJK : FontBase
	{
		/// <summary>
		/// If you inherit from a FontBase, the constructor has to call the
		/// base constructor and set 3 variables:
		///     It's CharacterSet
		///     A TextureFilename.
		///     And the ASCII endpoints it covers.
		/// They're protected variables (so they can only be changed by this
		/// sort of inheritance
		/// This font just needs a start and end ASCII value and a filename.
		/// </summary>
		public FontSet_Korean_4_CJK()
		{
			// Every font page sets these same four fields in its constructor. This page gives only
			// a code range, so no per-character table is built here.
			CharacterSet = CharSet.Korean_CJK_Page4;
			TextureFileName = "Fonts/KoreanFont_pg04";
			// The range runs from 53061 to 55203, a difference of 2142 codes, and all of them are
			// served from the one texture below.
			startIndex = 53061;
			endIndex = 55203;
		}
	}
}
