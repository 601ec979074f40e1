namespace Spring.UI.Interfaces
{
	/// <summary>
	/// A frame of any theme style, as FrameFactory hands it out.
	/// </summary>
	interface FrameInterface
	{
	}
}
