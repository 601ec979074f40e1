using Microsoft.Xna.Framework;

namespace GalvoVio.Input
{

/// <summary>
/// Two-finger pinch: how much the gap between the first two touches grew since the last call.
/// </summary>
public class PinchInput
{
	// Below zero while fewer than two fingers are down, so a new pinch starts from no change.
	static float LastDistance = -1;

	/// <summary>
	/// Positive when the fingers spread, negative when they close, 0 without two touches. A
	/// touch slot with X below 0 is empty.
	/// </summary>
	public static float UpdatePinch (Vector2[] TouchLocations, out Vector2 PinchCenter)
	{
		PinchCenter = Vector2.Zero;
		if (TouchLocations.Length < 2 || TouchLocations [0].X < 0 || TouchLocations [1].X < 0) {
			LastDistance = -1;
			return 0;
		}
		PinchCenter = (TouchLocations [0] + TouchLocations [1]) * 0.5f;
		float Distance = Vector2.Distance (TouchLocations [0], TouchLocations [1]);
		float Change = LastDistance < 0 ? 0 : Distance - LastDistance;
		LastDistance = Distance;
		return Change;
	}
}
}
