using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio.Main
{

/// <summary>
/// Engine work done once a frame, before the game's own update.
/// </summary>
public static class Updates
{
	public static void UpdateEveryFrame(float DeltaTime, GraphicsDevice graphicsdevice)
	{
		Initialization.GetScreenResolution(graphicsdevice);
		RenderMath.SetUpScreenRatio();
		Objects.FlashingAlpha.UpdateAll(DeltaTime);
		Camera.CameraManager.UpdateCamera(DeltaTime);
		CameraShake.UpdateCameraShake(DeltaTime);
	}
}

}
