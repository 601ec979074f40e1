using Microsoft.Xna.Framework;

namespace GalvoVio.Rendering
{

/// <summary>
/// Sizes and gaps laid out for the landscape screen, turned into their portrait equivalents when the
/// screen is in portrait (768 wide instead of 1024).
/// </summary>
public static class OrientationMath
{
	static float PortraitWidthShare()
	{
		return Galvovio.ReferenceScreenRes.Y / Galvovio.ReferenceScreenRes.X;
	}

	/// <summary>
	/// In landscape the value is returned as it is. In portrait a width shrinks to the narrower screen and
	/// a scale by the portrait reduction multiplier.
	/// </summary>
	public static float GetScaleToMatchRotation(float Value, bool IsWidth = false)
	{
		if (Orientation.IsLandscape)
		{
			return Value;
		}
		if (IsWidth)
		{
			return Value * PortraitWidthShare();
		}
		return Value * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
	}

	/// <summary>
	/// A vertical gap made to look the same height however much the layout is stretched on the screen.
	/// </summary>
	public static float GetVerticalBetweenObjects(float Gap)
	{
		return Gap * Galvovio.ScreenRatioUpwardsMultiplier.Y;
	}

	/// <summary>
	/// A size for the current orientation: unchanged in landscape. In portrait each axis not retained is
	/// turned as GetScaleToMatchRotation turns a width, except that a full-screen portrait height (768 x
	/// 1024) grows by the same share instead.
	/// </summary>
	public static Vector2 GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(this Vector2 Size, bool RetainWidth, bool RetainHeight, bool IsFullScreenPortrait)
	{
		if (Orientation.IsLandscape)
		{
			return Size;
		}
		float share = PortraitWidthShare();
		float X = RetainWidth ? Size.X : Size.X * share;
		float Y = RetainHeight ? Size.Y : (IsFullScreenPortrait ? Size.Y / share : Size.Y * share);
		return new Vector2(X, Y);
	}
}

}
