using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GalvoVio
{

/// <summary>
/// A bitmap font built from one or more font pages, looked up by character.
/// </summary>
public class SpringFont
{
	public Dictionary<char, SpringFontCharacter> SpringFontDictionary = new Dictionary<char, SpringFontCharacter>();
	/// <summary>
	/// Height of one line at scale 1: the tallest cell added so far.
	/// </summary>
	public float LineHeight;
	/// <summary>
	/// True while pages are being added in the background.
	/// </summary>
	public bool IsLoadingLanguageFont;
	List<FontBase> AddedFontSets = new List<FontBase>();

	/// <summary>
	/// Loads the page's texture and adds its characters. A page already added is skipped.
	/// </summary>
	public void AddFontSet(FontBase fontset)
	{
		AddFontSets(new List<FontBase> { fontset }, false);
	}

	/// <summary>
	/// Adds each page not added yet. In the background, IsLoadingLanguageFont stays true until all
	/// are in; the dictionary is swapped whole, so text drawn meanwhile uses the old one.
	/// </summary>
	public void AddFontSets(List<FontBase> fontsets, bool InBackground)
	{
		if (!InBackground)
		{
			AddNow(fontsets);
			return;
		}
		IsLoadingLanguageFont = true;
		Task.Run(() =>
		{
			try
			{
				AddNow(fontsets);
			}
			finally
			{
				IsLoadingLanguageFont = false;
			}
		});
	}

	void AddNow(List<FontBase> fontsets)
	{
		Dictionary<char, SpringFontCharacter> dictionary = new Dictionary<char, SpringFontCharacter>(SpringFontDictionary);
		float lineheight = LineHeight;
		foreach (FontBase fontset in fontsets)
		{
			lock (AddedFontSets)
			{
				if (AddedFontSets.Contains(fontset))
				{
					continue;
				}
				AddedFontSets.Add(fontset);
			}
			fontset.Texture = SpringFontUtil.LoadTexture(fontset.TextureFileName);
			fontset.CreateFontSet(dictionary);
			foreach (SpringFontCharacter character in dictionary.Values)
			{
				if (character.Texture == null)
				{
					character.Texture = fontset.Texture;
				}
				lineheight = Math.Max(lineheight, character.SourceRectangle.Height * character.Scale);
			}
		}
		SpringFontDictionary = dictionary;
		LineHeight = lineheight;
	}
}
}
