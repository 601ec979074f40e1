using System;
using Microsoft.Xna.Framework;

namespace GalvoVio
{

/// <summary>
/// Screen ratio set-up, pixel-perfect scales and conversion between world and screen space.
/// </summary>
public static class RenderMath
{
	/// <summary>
	/// Size of the screen everything is laid out on.
	/// </summary>
	public static float TargetWidth = 1024;
	public static float TargetHeight = 768;

	/// <summary>
	/// Share of the screen (0.5, 0.5 is the middle) where the world origin is shown.
	/// </summary>
	public static Vector2 ZoomOriginScreenPercent = new Vector2(0.5f, 0.5f);

	/// <summary>
	/// Screen pixels per layout unit on each axis: layout positions and sizes are multiplied by it when
	/// drawn, so the 1024 x 768 layout fills the whole screen.
	/// </summary>
	public static Vector2 ScreenScale = Vector2.One;

	public static void SetUpScreenRatio()
	{
		Vector2 res = Game1.ScreenResolution;
		TargetWidth = Galvovio.ReferenceScreenRes.X;
		TargetHeight = Galvovio.ReferenceScreenRes.Y;
		Galvovio.GameResWidth = TargetWidth;
		Galvovio.GameResHeight = TargetHeight;
		ScreenScale = new Vector2(res.X / TargetWidth, res.Y / TargetHeight);
		// 16:9 against 4:3 gives 1.333.
		float ratio = (res.X / res.Y) / (TargetWidth / TargetHeight);
		Galvovio.ScreenRatioUpwardsMultiplier = new Vector2(1, ratio);
		Galvovio.ScreenRationReductionMultiplier = new Vector2(1, 1f / ratio);
		Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant = 1f / ratio;
		float ultrawide = Math.Max(1f, (res.X / res.Y) / (16f / 9f));
		Galvovio.UltraWideSreenUpwardsMultiplier = ultrawide;
		Galvovio.UltraWideSreenDownardsMultiplier = 1f / ultrawide;
	}

	/// <summary>
	/// Screen pixels per layout unit across the screen.
	/// </summary>
	static float RealPixelsPerUnit()
	{
		return ScreenScale.X;
	}

	/// <summary>
	/// The scale nearest to PixelSize that shows each texel as a whole number of screen pixels (at least
	/// one).
	/// </summary>
	public static float GetPixelSizeBestMatch(float PixelSize = 1f)
	{
		float perunit = RealPixelsPerUnit();
		float pixels = Math.Max(1f, (float)Math.Round(PixelSize * perunit));
		return pixels / perunit;
	}

	/// <summary>
	/// The scale that shows one texel as one screen pixel.
	/// </summary>
	public static float GetPixelZoomOneToOne()
	{
		return 1f / RealPixelsPerUnit();
	}

	/// <summary>
	/// The world zoom nearest to Zoom that keeps texels on whole screen pixels; RoundUp or RoundDown take
	/// the nearest one above or below it instead.
	/// </summary>
	public static float GetNearestPerfectPixelZoom(float Zoom, bool RoundUp = false, bool RoundDown = false)
	{
		float perunit = RealPixelsPerUnit();
		float pixels = Zoom * perunit;
		if (RoundUp)
		{
			pixels = (float)Math.Ceiling(pixels);
		}
		else if (RoundDown)
		{
			pixels = (float)Math.Floor(pixels);
		}
		else
		{
			pixels = (float)Math.Round(pixels);
		}
		return Math.Max(1f, pixels) / perunit;
	}

	static Vector2 ZoomOrigin()
	{
		return new Vector2(TargetWidth, TargetHeight) * ZoomOriginScreenPercent;
	}

	public static Vector2 TranslateWorldSpaceToScreenSpace(Vector2 WorldLocation)
	{
		Vector3 world = Galvovio.WorldOriginandScale;
		return (WorldLocation + CameraShake.ShakeOffset - new Vector2(world.X, world.Y)) * world.Z + ZoomOrigin();
	}

	public static Vector2 TranslateScreenSpaceToWorldSpace(Vector2 ScreenLocation)
	{
		Vector3 world = Galvovio.WorldOriginandScale;
		return (ScreenLocation - ZoomOrigin()) / world.Z + new Vector2(world.X, world.Y) - CameraShake.ShakeOffset;
	}
}

}
