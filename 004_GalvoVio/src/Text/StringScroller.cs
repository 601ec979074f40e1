using System;

namespace GalvoVio.Text
{

/// <summary>
/// Fits a one-line string into MaxWidth (at scale 1): a string that fits is shown whole; a longer
/// one scrolls through a window of characters that fits, a few characters a second, and starts
/// again from its beginning after a gap.
/// </summary>
public class StringScroller
{
	const float CharactersPerSecond = 4f;
	const string Gap = "   ";
	string Text;
	int WindowLength;
	float Position;

	public StringScroller(float MaxWidth, string _Text, SpringFont font)
	{
		Text = _Text ?? "";
		WindowLength = Text.Length;
		while (WindowLength > 0 && SpringFontUtil.MeasureString(Text.Substring(0, WindowLength), font).X > MaxWidth)
		{
			WindowLength--;
		}
	}

	public void UpdateStringScroller(float DeltaTime)
	{
		if (WindowLength < Text.Length)
		{
			Position = (Position + DeltaTime * CharactersPerSecond) % (Text.Length + Gap.Length);
		}
	}

	public string GetString()
	{
		if (WindowLength >= Text.Length)
		{
			return Text;
		}
		string Loop = Text + Gap + Text;
		return Loop.Substring((int)Position, WindowLength);
	}
}
}
