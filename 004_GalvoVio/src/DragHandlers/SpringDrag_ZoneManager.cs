using Microsoft.Xna.Framework;
using GalvoVio.Input;

namespace GalvoVio.DragHandlers
{

/// <summary>
/// A screen area whose content scrolls up and down by SpringDrag when a drag starts inside it.
/// CurrentOffset.Y stays (or springs back) between Min and Max.
/// </summary>
public class SpringDrag_ZoneManager
{
	// A finger has to travel this far before a touch counts as a drag rather than a tap.
	const float DragThreshold = 10;

	public Vector2 CurrentOffset;
	public Vector2 SizeOfZone;
	public bool IsDragging;
	Vector2 TopLeftOfDragZone;
	float Min;
	float Max;
	bool StayInBounds;

	public SpringDrag_ZoneManager (float _Min, Vector2 _TopLeftOfDragZone, Vector2 _SizeOfZone, bool _StayInBounds=false)
	{
		Min = _Min;
		Max = 0;
		TopLeftOfDragZone = _TopLeftOfDragZone;
		SizeOfZone = _SizeOfZone;
		StayInBounds = _StayInBounds;
	}
	public void OverWriteMinMax (float _Min, float _Max)
	{
		Min = _Min;
		Max = _Max;
	}
	public Vector2 GetTopLeftOfDragZone ()
	{
		return TopLeftOfDragZone;
	}
	public void UpdateSpringDrag_ZoneManager (TouchInput touchinput, float SpringBack)
	{
		Rectangle zone = new Rectangle ((int)TopLeftOfDragZone.X, (int)TopLeftOfDragZone.Y, (int)SizeOfZone.X, (int)SizeOfZone.Y);
		IsDragging = touchinput.DragActive && touchinput.TotalDragLength >= DragThreshold && zone.Contains (touchinput.TouchStartLocation);
		float DragThisFrame = IsDragging ? touchinput.DragVectorThisFrame.Y : 0;
		CurrentOffset.Y += SpringDrag.UpdateSpringyDrag (IsDragging, DragThisFrame, SpringBack, Min, Max, CurrentOffset.Y, StayInBounds);
	}
}
}
