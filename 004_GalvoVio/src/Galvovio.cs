using Microsoft.Xna.Framework;

namespace GalvoVio
{

/// <summary>
/// Engine-wide screen and world values. Everything is laid out on the reference screen (1024 x 768) and
/// stretched to the real screen; the ratio multipliers let callers undo that stretch. They are worked out
/// in RenderMath.SetUpScreenRatio.
/// </summary>
public static class Galvovio
{
	public static Vector2 ReferenceScreenRes = new Vector2(1024, 768);
	public static float defaultScreenWidth = 1024;
	public static float GameResWidth = 1024;
	public static float GameResHeight = 768;

	/// <summary>
	/// How much wider the real screen is than the reference, on Y: a 16:9 screen gives 1.333, so heights
	/// multiplied by it look as they would on a 4:3 screen.
	/// </summary>
	public static Vector2 ScreenRatioUpwardsMultiplier = Vector2.One;
	/// <summary>
	/// The inverse of ScreenRatioUpwardsMultiplier: 0.75 on a 16:9 screen.
	/// </summary>
	public static Vector2 ScreenRationReductionMultiplier = Vector2.One;
	/// <summary>
	/// How much wider than 16:9 the screen is (1 up to 16:9), and its inverse.
	/// </summary>
	public static float UltraWideSreenUpwardsMultiplier = 1f;
	public static float UltraWideSreenDownardsMultiplier = 1f;
	public static float DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant = 1f;

	/// <summary>
	/// X and Y: the world point shown at the camera's zoom origin; Z: the world zoom.
	/// </summary>
	public static Vector3 WorldOriginandScale = new Vector3(0, 0, 1);
	public static Vector3 TargetWorldOriginandScale = new Vector3(0, 0, 1);

	/// <summary>
	/// Narrow no-break space, put into texts between words that must stay on one line.
	/// </summary>
	public const string THIN_JOINER = "\u202F";
}

}
