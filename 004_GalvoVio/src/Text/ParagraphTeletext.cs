using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio.Text
{

/// <summary>
/// A wrapped paragraph whose characters appear one after another, teletext style, as it is
/// updated, or all at once with AutoCompleteParagraph.
/// </summary>
public class ParagraphTeletext
{
	public LineMaker linemaker = new LineMaker();
	public int Numberoflines;
	const float CharactersPerSecond = 60f;
	bool DropShadow;
	SpringFont font;
	string Text = "";
	float MaxWidth;
	float CharactersShown;
	int TotalCharacters;

	public ParagraphTeletext(bool _DropShadow)
	{
		DropShadow = _DropShadow;
	}

	/// <summary>
	/// Lays the text out in lines no wider than MaxWidth at this scale, with nothing shown yet.
	/// </summary>
	public void SetUpParagraph(SpringFont _font, string _Text, float _MaxWidth, float Scale, float LineHeightMultiplier)
	{
		font = _font;
		Text = _Text;
		MaxWidth = _MaxWidth;
		linemaker.scale = Scale;
		linemaker.LineHeightMultiplier = LineHeightMultiplier;
		CharactersShown = 0;
		SetPositionsOnRotate();
	}

	/// <summary>
	/// Lays the lines out again, for the linemaker's scale now.
	/// </summary>
	public void SetPositionsOnRotate()
	{
		linemaker.MakeLines(font, Text, MaxWidth);
		Numberoflines = linemaker.Lines.Count;
		TotalCharacters = 0;
		foreach (string line in linemaker.Lines)
		{
			TotalCharacters += line.Length;
		}
	}

	public void UpdateParagraphTeletext(float DeltaTime)
	{
		CharactersShown = Math.Min(TotalCharacters, CharactersShown + DeltaTime * CharactersPerSecond);
	}

	/// <summary>
	/// Shows every character. True when all were shown already, so a tap that finishes a typing
	/// paragraph is not also taken as moving on.
	/// </summary>
	public bool AutoCompleteParagraph()
	{
		bool WasComplete = CharactersShown >= TotalCharacters;
		CharactersShown = TotalCharacters;
		return WasComplete;
	}

	/// <summary>
	/// True once every character is shown.
	/// </summary>
	public bool IsComplete()
	{
		return CharactersShown >= TotalCharacters;
	}

	public float GetHeightOfParagraph()
	{
		return linemaker.calculatTotalHeight();
	}

	/// <summary>
	/// Width of the widest line and height of all lines, at the linemaker's scale when Scaled,
	/// else at scale 1.
	/// </summary>
	public Vector2 GetSize(bool Scaled)
	{
		float width = 0;
		foreach (string line in linemaker.Lines)
		{
			width = Math.Max(width, linemaker.GetWidth(line));
		}
		Vector2 size = new Vector2(width, GetHeightOfParagraph());
		return Scaled ? size : size / linemaker.scale;
	}

	/// <summary>
	/// Draws the characters shown so far, from the top at Location. Centred lines are centred on
	/// Location.X by their full width, so they stay still while they fill in.
	/// </summary>
	public void DrawParagraphTeletext(SpringFont _font, SpriteBatch spritebatch, Vector2 Location, bool Centred = false)
	{
		int shown = (int)CharactersShown;
		Vector2 position = Location;
		foreach (string line in linemaker.Lines)
		{
			string part = line.Substring(0, Math.Min(line.Length, Math.Max(shown, 0)));
			shown -= line.Length;
			string full = line;
			if (linemaker.UpperCase)
			{
				part = part.ToUpper();
				full = full.ToUpper();
			}
			position.X = Location.X;
			if (Centred)
			{
				position.X -= SpringFontUtil.MeasureString(full, _font).X * linemaker.scale * 0.5f;
			}
			if (DropShadow)
			{
				TextFunctions.DrawShadow(part, linemaker.scale, position, Vector2.Zero, linemaker.fAlpha, _font, spritebatch);
			}
			SpringFontUtil.DrawString(spritebatch, _font, part, position, linemaker.GetColour() * linemaker.fAlpha, linemaker.scale);
			position.Y += linemaker.GetLineHeight();
		}
	}
}
}
