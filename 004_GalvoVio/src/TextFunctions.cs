using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{

/// <summary>
/// Draws single lines of SpringFont text. Location is the top of the line; colour is multiplied
/// by alpha. A drop shadow is the text in black at half the alpha, offset down and right by a
/// tenth of the line height.
/// </summary>
public static class TextFunctions
{
	/// <summary>
	/// Draws the text centred on Location.X. When CentreOnThisText is given, the line is placed as
	/// if it were that text, so a string that grows (such as trailing dots) does not move.
	/// </summary>
	public static void DrawJustifiedText(this string Text, float Scale, Vector2 Location, Color Colour, float Alpha, SpringFont font, SpriteBatch spritebatch, bool DropShadow = false, bool UpperCase = false, string CentreOnThisText = null)
	{
		if (UpperCase)
		{
			Text = Text.ToUpper();
			if (CentreOnThisText != null)
			{
				CentreOnThisText = CentreOnThisText.ToUpper();
			}
		}
		float width = SpringFontUtil.MeasureString(CentreOnThisText ?? Text, font).X * Scale;
		Vector2 position = Location - new Vector2(width * 0.5f, 0f);
		if (DropShadow)
		{
			DrawShadow(Text, Scale, position, Vector2.Zero, Alpha, font, spritebatch);
		}
		SpringFontUtil.DrawString(spritebatch, font, Text, position, Colour * Alpha, Scale);
	}

	/// <summary>
	/// Draws the text with a drop shadow, starting at Location.X, or ending there when RightAlign
	/// is set. CentreVertically puts the middle of the line at Location.Y. The shadow offsets are
	/// added to the usual one, in font pixels.
	/// </summary>
	public static void DrawTextWithDropShadow(this string Text, float Scale, Vector2 Location, Color Colour, float Alpha, SpringFont font, SpriteBatch spritebatch, bool UpperCase = false, bool RightAlign = false, bool CentreVertically = false, float ShadowOffsetX = 0f, float ShadowOffsetY = 0f)
	{
		if (UpperCase)
		{
			Text = Text.ToUpper();
		}
		Vector2 size = SpringFontUtil.MeasureString(Text, font) * Scale;
		Vector2 position = Location;
		if (RightAlign)
		{
			position.X -= size.X;
		}
		if (CentreVertically)
		{
			position.Y -= size.Y * 0.5f;
		}
		DrawShadow(Text, Scale, position, new Vector2(ShadowOffsetX, ShadowOffsetY) * Scale, Alpha, font, spritebatch);
		SpringFontUtil.DrawString(spritebatch, font, Text, position, Colour * Alpha, Scale);
	}

	internal static void DrawShadow(string Text, float Scale, Vector2 position, Vector2 ExtraOffset, float Alpha, SpringFont font, SpriteBatch spritebatch)
	{
		Vector2 offset = new Vector2(font.LineHeight * Scale * 0.1f) + ExtraOffset;
		SpringFontUtil.DrawString(spritebatch, font, Text, position + offset, Color.Black * (Alpha * 0.5f), Scale);
	}

	/// <summary>
	/// The part of Scale at which the text is Length wide, at most MaxPercentage. For example text
	/// 100 wide at scale 3 fitted to 150 gives 0.5. Empty text gives MaxPercentage.
	/// </summary>
	public static float GetStringPercentageReScaledToSpecificLength(string Text, float Length, float Scale, SpringFont font, bool UpperCase = false, float MaxPercentage = 1f)
	{
		if (UpperCase)
		{
			Text = Text.ToUpper();
		}
		float width = SpringFontUtil.MeasureString(Text, font).X * Scale;
		if (width <= 0)
		{
			return MaxPercentage;
		}
		return MathHelper.Min(MaxPercentage, Length / width);
	}

	/// <summary>
	/// The scale at which the text is as wide as FitToThisText is at scale 1; 1 for empty text.
	/// </summary>
	public static float GetStringPercentageReScaledToSpecificLength(string Text, string FitToThisText, SpringFont font)
	{
		float width = SpringFontUtil.MeasureString(Text, font).X;
		if (width <= 0)
		{
			return 1f;
		}
		return SpringFontUtil.MeasureString(FitToThisText, font).X / width;
	}
}
}
