using System.Globalization;

namespace GalvoVio.Text
{

/// <summary>
/// Number formatting for prices and counts shown on screen.
/// </summary>
public static class StringUtils
{
	/// <summary>
	/// A whole number written with commas between each group of three digits ("1234567" gives
	/// "1,234,567"). Text that is not a whole number comes back as it is.
	/// </summary>
	public static string FormatNumberWithCommas(string number)
	{
		if (long.TryParse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long value))
		{
			return value.ToString("#,0", CultureInfo.InvariantCulture);
		}
		return number;
	}
}

}
