namespace Spring.UI.Themes
{
	/// <summary>
	/// How buttons and frames are drawn: a plain fill, a plain fill with an outline, or a nine-slice
	/// frame.
	/// </summary>
	internal enum UIButtonStyle
	{
		SIMPLE,
		SIMPLEOUTLINE,
		NINE_SLICE
	}
}
