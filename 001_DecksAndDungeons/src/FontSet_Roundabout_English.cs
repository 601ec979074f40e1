/*
 * Builds the glyph table for a bitmap font covering printable ASCII, one entry per character from
 * space through tilde, each pointing at its own rectangle in the image named in the constructor.
 * The constructor fills the protected fields inherited from FontBase. CreateFontSet is the
 * override that adds every character to a dictionary the caller supplies, keyed by that character,
 * and keeps no reference to it afterwards. Glyphs sit in six rows of 35-pixel-high cells with an
 * 8-pixel gap between cells. Widths differ from character to character, so each x position depends
 * on every entry before it in the same row.
 */
using System.Collections.Generic;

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
	class FontSet_Roundabout_English : FontBase
	{
		/// <summary>
		/// If you inherit from a FontBase, the constructor has to call the
		/// base constructor and set 3 variables:
		///     It's CharacterSet
		///     A TextureFilename.
		///     And the ASCII endpoints it covers.
		/// They're protected variables (so they can only be changed by this
		/// sort of inheritance
		/// This font needs every character creating in the constructor so
		/// I need to create an override of the font dictionary. You need
		/// this if you add data, like I do with needing an LHS.
		/// </summary>
		/// <param name="FontDictionary">The bare dictionary.</param>
		public override void CreateFontSet( Dictionary<char, SpringFontCharacter> FontDictionary )
		{
			// One local is reused for all 95 entries. Each Add stores the reference in the
			// dictionary before the next assignment, so reassigning the local does not disturb
			// entries already added.
			SpringFontCharacter fontCharacter;

			// Row one starts here at y = 8, leaving an 8-pixel margin above the first row and left
			// of the first column. The Rectangle arguments are x, y, width and height, and every
			// cell in the table is 35 pixels high. The four trailing floats are the same for every
			// character in this table, so editing them here changes only the space glyph.
			fontCharacter = new SpringFontCharacter( ' ', new Rectangle( 8 , 8, 11, 35 ), 1f,0.0f,0.5f,0f );
			// Dictionary.Add throws ArgumentException if the key is already present. This method
			// must therefore run on a dictionary that holds none of these characters yet, and no
			// character may appear twice in the list below.
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// Each x is the previous x plus the previous width plus an 8-pixel gap. The space ends
			// at 8 + 11 = 19, so this cell starts at 19 + 8 = 27. Widening one glyph means
			// shifting every later x in the same row by the same amount, or neighbouring cells
			// will overlap on the image.
			fontCharacter = new SpringFontCharacter( '!', new Rectangle( 27 , 8, 7, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '"', new Rectangle( 42 , 8, 12, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '#', new Rectangle( 62 , 8, 20, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '$', new Rectangle( 90 , 8, 20, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '%', new Rectangle( 118 , 8, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '&', new Rectangle( 142 , 8, 22, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// The single quote has to be escaped inside a char literal. Its cell still follows the
			// spacing rule: 142 + 22 + 8 = 172.
			fontCharacter = new SpringFontCharacter( '\'', new Rectangle( 172 , 8, 7, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '(', new Rectangle( 187 , 8, 10, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( ')', new Rectangle( 205 , 8, 10, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '*', new Rectangle( 223 , 8, 12, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '+', new Rectangle( 243 , 8, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( ',', new Rectangle( 269 , 8, 7, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '-', new Rectangle( 284 , 8, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '.', new Rectangle( 310 , 8, 7, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// Last cell of row one, ending at 325 + 16 = 341. The row holds the sixteen
			// consecutive character codes 32 through 47, and the table keeps the same
			// sixteen-per-row grouping after it.
			fontCharacter = new SpringFontCharacter( '/', new Rectangle( 325 , 8, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// Row two starts again at x = 8. Its y of 51 is the first row's 8 plus the 35-pixel
			// height plus the 8-pixel gap, so rows step down by 43 pixels. This row holds codes 48
			// through 63.
			fontCharacter = new SpringFontCharacter( '0', new Rectangle( 8 , 51, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// Digit cells are 16 or 17 pixels wide, except this one at 14, which is why the x
			// values for the digits do not advance by a constant step.
			fontCharacter = new SpringFontCharacter( '1', new Rectangle( 32 , 51, 14, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '2', new Rectangle( 54 , 51, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '3', new Rectangle( 78 , 51, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '4', new Rectangle( 102 , 51, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '5', new Rectangle( 126 , 51, 17, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '6', new Rectangle( 151 , 51, 17, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '7', new Rectangle( 176 , 51, 17, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '8', new Rectangle( 201 , 51, 17, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '9', new Rectangle( 226 , 51, 17, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( ':', new Rectangle( 251 , 51, 7, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( ';', new Rectangle( 266 , 51, 7, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '<', new Rectangle( 281 , 51, 13, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '=', new Rectangle( 302 , 51, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '>', new Rectangle( 328 , 51, 13, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '?', new Rectangle( 349 , 51, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// Row three, codes 64 through 79, at y = 51 + 43 = 94. It is the widest row: the
			// letter O ends at 393 + 19 = 412, so the image must be at least that wide for its
			// last cell to lie inside it.
			fontCharacter = new SpringFontCharacter( '@', new Rectangle( 8 , 94, 19, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'A', new Rectangle( 35 , 94, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'B', new Rectangle( 61 , 94, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'C', new Rectangle( 87 , 94, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'D', new Rectangle( 111 , 94, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'E', new Rectangle( 137 , 94, 17, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'F', new Rectangle( 162 , 94, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'G', new Rectangle( 186 , 94, 19, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'H', new Rectangle( 213 , 94, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'I', new Rectangle( 239 , 94, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'J', new Rectangle( 263 , 94, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'K', new Rectangle( 289 , 94, 17, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'L', new Rectangle( 314 , 94, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// At 22 pixels, M has one of the widest cells, a width shared with W, m, w and the
			// ampersand. The next x, 368, is 338 + 22 + 8.
			fontCharacter = new SpringFontCharacter( 'M', new Rectangle( 338 , 94, 22, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'N', new Rectangle( 368 , 94, 17, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'O', new Rectangle( 393 , 94, 19, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// Row four, codes 80 through 95, at y = 94 + 43 = 137. It runs from P to the
			// underscore and ends at 384 + 18 = 402.
			fontCharacter = new SpringFontCharacter( 'P', new Rectangle( 8 , 137, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'Q', new Rectangle( 34 , 137, 19, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'R', new Rectangle( 61 , 137, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'S', new Rectangle( 87 , 137, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'T', new Rectangle( 113 , 137, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'U', new Rectangle( 139 , 137, 19, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'V', new Rectangle( 166 , 137, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'W', new Rectangle( 190 , 137, 22, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'X', new Rectangle( 220 , 137, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'Y', new Rectangle( 246 , 137, 20, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'Z', new Rectangle( 274 , 137, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '[', new Rectangle( 300 , 137, 10, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// The backslash must be escaped in the char literal, but it is still a single
			// character, code 92, and takes one cell like the others.
			fontCharacter = new SpringFontCharacter( '\\', new Rectangle( 318 , 137, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( ']', new Rectangle( 342 , 137, 10, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '^', new Rectangle( 360 , 137, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '_', new Rectangle( 384 , 137, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// Row five, codes 96 through 111, at y = 137 + 43 = 180. It begins with the backtick
			// and holds the lowercase letters a to o.
			fontCharacter = new SpringFontCharacter( '`', new Rectangle( 8 , 180, 9, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'a', new Rectangle( 25 , 180, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'b', new Rectangle( 49 , 180, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'c', new Rectangle( 73 , 180, 13, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'd', new Rectangle( 94 , 180, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'e', new Rectangle( 118 , 180, 15, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'f', new Rectangle( 141 , 180, 13, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'g', new Rectangle( 162 , 180, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'h', new Rectangle( 186 , 180, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// Cell widths across the table range from 7 pixels here, and for l, the bar and the
			// narrow punctuation marks, up to 22 pixels. Because each entry carries its own width,
			// no single width can be assumed for the font.
			fontCharacter = new SpringFontCharacter( 'i', new Rectangle( 210 , 180, 7, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'j', new Rectangle( 225 , 180, 10, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'k', new Rectangle( 243 , 180, 14, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'l', new Rectangle( 265 , 180, 7, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'm', new Rectangle( 280 , 180, 22, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'n', new Rectangle( 310 , 180, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'o', new Rectangle( 334 , 180, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// Row six, at y = 180 + 43 = 223, holds fifteen entries, codes 112 through 126. It is
			// the only row shorter than sixteen.
			fontCharacter = new SpringFontCharacter( 'p', new Rectangle( 8 , 223, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'q', new Rectangle( 32 , 223, 19, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'r', new Rectangle( 59 , 223, 13, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 's', new Rectangle( 80 , 223, 12, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 't', new Rectangle( 100 , 223, 13, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'u', new Rectangle( 121 , 223, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'v', new Rectangle( 145 , 223, 18, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'w', new Rectangle( 171 , 223, 22, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'x', new Rectangle( 201 , 223, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'y', new Rectangle( 225 , 223, 16, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( 'z', new Rectangle( 249 , 223, 15, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '{', new Rectangle( 272 , 223, 12, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '|', new Rectangle( 292 , 223, 7, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			fontCharacter = new SpringFontCharacter( '}', new Rectangle( 307 , 223, 12, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );

			// The tilde, code 126, is the last entry added. After this method the dictionary holds
			// exactly the 95 characters from 32 to 126. Indexing it with any other character
			// throws KeyNotFoundException, and TryGetValue returns false.
			fontCharacter = new SpringFontCharacter( '~', new Rectangle( 327 , 223, 20, 35 ), 1f,0.0f,0.5f,0f );
			FontDictionary.Add( fontCharacter.Character , fontCharacter );
		}

		/// <summary>
		/// The texture path is relative and has no extension. It must name an image whose layout
		/// matches the rectangles in CreateFontSet: replacing the image without regenerating the
		/// table would place every glyph at the wrong spot.
		/// </summary>
		public FontSet_Roundabout_English()
		{
			CharacterSet = CharSet.Roundabout_English;
			TextureFileName = "Fonts/JaneDoeRoundabout";
			// 32 is the code of the space, the first character the table adds.
			startIndex = 32;
			endIndex = 160;
		}
	}
}
