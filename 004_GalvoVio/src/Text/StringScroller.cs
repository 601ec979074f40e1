namespace GalvoVio.Text
{

/// <summary>
/// A string for a box MaxWidth wide: one that fits is shown whole; a longer one is shown as the
/// part that fits, starting a little further along as time passes and going back to the start
/// after the last character.
/// </summary>
public class StringScroller
{
	const float CharactersPerSecond = 4f;
	float MaxWidth;
	string Text;
	SpringFont font;
	float Position;

	public StringScroller(float _MaxWidth, string _Text, SpringFont _font)
	{
		MaxWidth = _MaxWidth;
		Text = _Text ?? "";
		font = _font;
	}

	public void UpdateStringScroller(float DeltaTime)
	{
		Position += DeltaTime * CharactersPerSecond;
		if (Position >= Text.Length)
		{
			Position = 0;
		}
	}

	public string GetString()
	{
		if (SpringFontUtil.MeasureString(Text, font).X <= MaxWidth)
		{
			return Text;
		}
		int start = (int)Position;
		int length = 1;
		while (start + length < Text.Length && SpringFontUtil.MeasureString(Text.Substring(start, length + 1), font).X <= MaxWidth)
		{
			length++;
		}
		return Text.Substring(start, length);
	}
}
}
