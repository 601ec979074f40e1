using System;
using Microsoft.Xna.Framework;

namespace GalvoVio.Objects
{

/// <summary>
/// Two sine waves, one on each axis, each with its own speed (cycles a second) and size; CurrentOffset
/// traces a wandering loop round zero.
/// </summary>
public class DualSinOscillator
{
	public Vector2 CurrentOffset;
	Vector2 Speed;
	Vector2 Amplitude;
	Vector2 Time;

	public DualSinOscillator(float SpeedX, float SpeedY, float AmplitudeX, float AmplitudeY)
	{
		Speed = new Vector2(SpeedX, SpeedY);
		Amplitude = new Vector2(AmplitudeX, AmplitudeY);
	}

	public void UpdateDualSinOscillator(float DeltaTime)
	{
		Time += Speed * DeltaTime;
		CurrentOffset = new Vector2((float)Math.Sin(Time.X * MathHelper.TwoPi), (float)Math.Sin(Time.Y * MathHelper.TwoPi)) * Amplitude;
	}
}

}
