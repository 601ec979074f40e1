using Microsoft.Xna.Framework;

namespace GalvoVio
{

/// <summary>
/// Scrolling by finger: the offset follows the drag, and once let go an offset outside Min..Max
/// springs back towards the nearest end.
/// </summary>
public class SpringDrag
{
	/// <summary>
	/// Returns the change to add to CurrentOffset this frame. SpringBack is how hard a let-go
	/// offset is pulled back per frame (100 closes a tenth of the gap; 0 not at all). With
	/// StayInBounds the offset never leaves Min..Max, even while dragging.
	/// </summary>
	public static float UpdateSpringyDrag (bool DragActive, float DragThisFrame, float SpringBack, float Min, float Max, float CurrentOffset, bool StayInBounds=false)
	{
		float NewOffset = CurrentOffset;
		if (DragActive) {
			NewOffset += DragThisFrame;
		} else {
			float Nearest = MathHelper.Clamp (CurrentOffset, Min, Max);
			NewOffset += (Nearest - CurrentOffset) * MathHelper.Clamp (SpringBack / 1000f, 0, 1);
		}
		if (StayInBounds) {
			NewOffset = MathHelper.Clamp (NewOffset, Min, Max);
		}
		return NewOffset - CurrentOffset;
	}
}
}
