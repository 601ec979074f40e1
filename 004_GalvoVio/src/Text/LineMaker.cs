using System.Collections.Generic;

namespace GalvoVio.Text
{

/// <summary>
/// Breaks a paragraph into lines and holds how they are drawn: scale, colour and alpha, line
/// spacing and capitals.
/// </summary>
public class LineMaker : GameObject
{
	/// <summary>
	/// Lines are drawn in capitals; their breaks stay where the mixed-case text put them.
	/// </summary>
	public bool UpperCase;
	/// <summary>
	/// Line spacing of this paragraph, on top of the multiplier it was set up with.
	/// </summary>
	public float LocalLineHeightMult = 1f;
	internal float LineHeightMultiplier = 1f;
	internal List<string> Lines = new List<string>();
	SpringFont font;

	/// <summary>
	/// '~' starts a new line. A line that would pass MaxWidth at this scale breaks at the last
	/// space, or inside a word that is wider than a line on its own.
	/// </summary>
	internal void MakeLines(SpringFont _font, string text, float MaxWidth)
	{
		font = _font;
		Lines.Clear();
		foreach (string paragraph in text.Split('~'))
		{
			string line = "";
			foreach (string word in paragraph.Split(' '))
			{
				string attempt = line.Length == 0 ? word : line + " " + word;
				if (line.Length > 0 && GetWidth(attempt) > MaxWidth)
				{
					Lines.Add(line);
					attempt = word;
				}
				while (attempt.Length > 1 && GetWidth(attempt) > MaxWidth)
				{
					int fits = attempt.Length - 1;
					while (fits > 1 && GetWidth(attempt.Substring(0, fits)) > MaxWidth)
					{
						fits--;
					}
					Lines.Add(attempt.Substring(0, fits));
					attempt = attempt.Substring(fits);
				}
				line = attempt;
			}
			Lines.Add(line);
		}
	}

	internal float GetWidth(string line)
	{
		return SpringFontUtil.MeasureString(line, font).X * scale;
	}

	internal float GetLineHeight()
	{
		return font.LineHeight * scale * LineHeightMultiplier * LocalLineHeightMult;
	}

	public float calculatTotalHeight()
	{
		return Lines.Count * GetLineHeight();
	}
}
}
