namespace Spring.UI.Cell
{
	/// <summary>
	/// What a table cell shows.
	/// </summary>
	public enum CellType
	{
		Text,
		CheckBox,
		Image,
		ToggleStateImage
	}
}
