using System;
using Microsoft.Xna.Framework;

namespace GalvoVio
{

/// <summary>
/// Shakes the world camera: while a shake runs, ShakeOffset jumps to a random point within the current
/// strength (in world pixels) every frame, and world-space drawing is moved by it.
/// </summary>
public static class CameraShake
{
	public static Vector2 ShakeOffset;

	static Random random;
	static float Strength;
	static float Time;
	static float TimeLeft;
	static bool ShakeX;
	static bool ShakeY;
	static float Falloff;

	/// <param name="_Strength">Largest move in world pixels.</param>
	/// <param name="_Time">Seconds the shake lasts.</param>
	/// <param name="_Falloff">Share of the strength lost by the end: 1 dies away, 0 stays steady.</param>
	public static void BeginCameraShake(Random _random, float _Strength, float _Time = 0.2f, bool _ShakeX = true, bool _ShakeY = true, float _Falloff = 1f)
	{
		random = _random;
		Strength = _Strength;
		Time = _Time;
		TimeLeft = _Time;
		ShakeX = _ShakeX;
		ShakeY = _ShakeY;
		Falloff = _Falloff;
	}

	/// <summary>
	/// A shake of Strength for Time seconds on both axes, dying away when FadeOut is set.
	/// </summary>
	public static void BeginTimeBasedCameraShake(Random _random, float _Strength, float _Time, bool FadeOut)
	{
		BeginCameraShake(_random, _Strength, _Time, true, true, FadeOut ? 1f : 0f);
	}

	internal static void UpdateCameraShake(float DeltaTime)
	{
		TimeLeft -= DeltaTime;
		if (TimeLeft <= 0 || random == null)
		{
			ShakeOffset = Vector2.Zero;
			return;
		}
		float strength = Strength * (1f - Falloff * (1f - TimeLeft / Time));
		ShakeOffset = new Vector2(
			ShakeX ? ((float)random.NextDouble() * 2f - 1f) * strength : 0f,
			ShakeY ? ((float)random.NextDouble() * 2f - 1f) * strength : 0f);
	}
}

}
