using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{

/// <summary>
/// One font page: a texture and the characters cut from it. A page that only sets its code range
/// gets equal cells laid out in a square grid over its texture, one per code from startIndex to
/// endIndex, row by row.
/// </summary>
public abstract class FontBase
{
	protected internal CharSet CharacterSet;
	protected internal string TextureFileName;
	protected internal int startIndex;
	protected internal int endIndex;
	/// <summary>
	/// Loaded by SpringFont before CreateFontSet runs; null when no content is loaded.
	/// </summary>
	protected internal Texture2D Texture;

	/// <summary>
	/// Adds this page's characters to the dictionary. Dictionary.Add throws on a character that is
	/// already there. With no texture no grid can be laid out, so nothing is added.
	/// </summary>
	public virtual void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
	{
		if (Texture == null)
		{
			return;
		}
		int count = endIndex - startIndex + 1;
		int columns = (int)Math.Ceiling(Math.Sqrt(count));
		int rows = (count + columns - 1) / columns;
		int width = Texture.Width / columns;
		int height = Texture.Height / rows;
		for (int i = 0; i < count; i++)
		{
			SpringFontCharacter character = new SpringFontCharacter((char)(startIndex + i),
				new Rectangle((i % columns) * width, (i / columns) * height, width, height), 1f, 0f, 0f, 0f);
			FontDictionary.Add(character.Character, character);
		}
	}

	/// <summary>
	/// True when the character's code lies in this page's range.
	/// </summary>
	public bool Covers(char character)
	{
		return character >= startIndex && character <= endIndex;
	}
}
}
