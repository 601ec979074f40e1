using Microsoft.Xna.Framework;

namespace GalvoVio.Camera
{

/// <summary>
/// The world camera: Galvovio.WorldOriginandScale is where it is (X, Y the world point at the zoom origin,
/// Z the zoom) and TargetWorldOriginandScale where it is heading; it closes on the target every frame.
/// </summary>
public static class CameraManager
{
	/// <summary>
	/// Share of the remaining distance to the target covered per second.
	/// </summary>
	const float GlideSpeed = 8f;

	public static void SetZoomOriginToScreenPercent(Vector2 ScreenPercent)
	{
		RenderMath.ZoomOriginScreenPercent = ScreenPercent;
	}

	/// <summary>
	/// Puts the camera, and its target, at Position at once. With SnapToPerfectPixel the zoom becomes the
	/// nearest one that keeps texels on whole screen pixels.
	/// </summary>
	public static void HardSetCameraPosition(Vector3 Position, bool SnapToPerfectPixel = true)
	{
		if (SnapToPerfectPixel)
		{
			Position.Z = RenderMath.GetNearestPerfectPixelZoom(Position.Z, false);
		}
		Galvovio.WorldOriginandScale = Position;
		Galvovio.TargetWorldOriginandScale = Position;
	}

	internal static void UpdateCamera(float DeltaTime)
	{
		float step = MathHelper.Clamp(DeltaTime * GlideSpeed, 0f, 1f);
		Galvovio.WorldOriginandScale += (Galvovio.TargetWorldOriginandScale - Galvovio.WorldOriginandScale) * step;
	}
}

}
