namespace Spring.UI.Themes
{
	/// <summary>
	/// The look the whole social UI is drawn in.
	/// </summary>
	internal class CurrentTheme
	{
		internal static bool RenderTextInCaps = false;
		internal static UIButtonStyle ButtonStyle = UIButtonStyle.SIMPLE;
	}
}
