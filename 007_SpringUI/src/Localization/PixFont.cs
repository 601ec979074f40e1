namespace Spring.UI.Localization
{
	/// <summary>
	/// Heights, in reference units, of the rows the UI font is laid out in. Tables take it as their
	/// cell height.
	/// </summary>
	internal class PixFont
	{
		internal const int UIAndroid = 40;
	}
}
