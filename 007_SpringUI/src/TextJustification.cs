namespace Spring.UI
{
	/// <summary>
	/// Where a cell's text sits: Centre is drawn on the cell centre, Left from the cell's left edge.
	/// </summary>
	public enum TextJustification
	{
		Left,
		Centre
	}
}
