using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{

/// <summary>
/// Loads font textures and measures and draws single lines of SpringFont text. Characters the
/// font does not hold take no space and draw nothing.
/// </summary>
public class SpringFontUtil
{
	static ContentManager contentManager;

	/// <summary>
	/// Must run before any font page is added, so their textures can be loaded.
	/// </summary>
	public static void Init(ref ContentManager _contentManager)
	{
		contentManager = _contentManager;
	}

	/// <summary>
	/// Null before Init, so pages can still be measured without graphics.
	/// </summary>
	internal static Texture2D LoadTexture(string TextureFileName)
	{
		if (contentManager == null)
		{
			return null;
		}
		return contentManager.Load<Texture2D>(TextureFileName);
	}

	/// <summary>
	/// Size of the text on one line at scale 1.
	/// </summary>
	public static Vector2 MeasureString(string text, SpringFont font)
	{
		float width = 0;
		SpringFontCharacter character;
		foreach (char c in text)
		{
			if (font.SpringFontDictionary.TryGetValue(c, out character))
			{
				width += character.GetAdvance();
			}
		}
		return new Vector2(width, font.LineHeight);
	}

	/// <summary>
	/// Draws the text on one line with its top left at Location.
	/// </summary>
	internal static void DrawString(SpriteBatch spritebatch, SpringFont font, string text, Vector2 Location, Color colour, float scale)
	{
		float x = Location.X;
		SpringFontCharacter character;
		foreach (char c in text)
		{
			if (!font.SpringFontDictionary.TryGetValue(c, out character))
			{
				continue;
			}
			if (character.Texture != null)
			{
				spritebatch.Draw(character.Texture, new Vector2(x + character.LHS * scale, Location.Y + character.YOffset * scale),
					character.SourceRectangle, colour, 0f, Vector2.Zero, character.Scale * scale, SpriteEffects.None, 0f);
			}
			x += character.GetAdvance() * scale;
		}
	}

	/// <summary>
	/// Adds the pages listed in FontLoader that hold characters of the text the font is missing.
	/// </summary>
	public static void LoadLanguageOnCharacter(SpringFont font, string text, bool InBackground)
	{
		List<FontBase> needed = new List<FontBase>();
		foreach (char c in text)
		{
			if (font.SpringFontDictionary.ContainsKey(c))
			{
				continue;
			}
			FontBase fontset = FontLoader.FindFontSet(c);
			if (fontset != null && !needed.Contains(fontset))
			{
				needed.Add(fontset);
			}
		}
		font.AddFontSets(needed, InBackground);
	}
}
}
