using System;
using Microsoft.Xna.Framework;

namespace GalvoVio.Objects
{

/// <summary>
/// One sine wave: CurrentOffset swings between -Amplitude and Amplitude, Speed cycles a second.
/// </summary>
public class SinSocillator
{
	public float CurrentOffset;
	float Speed;
	float Amplitude;
	float Time;

	public SinSocillator(float _Speed, float _Amplitude)
	{
		Speed = _Speed;
		Amplitude = _Amplitude;
	}

	public void UpdateSinOscillator(float DeltaTime)
	{
		Time += Speed * DeltaTime;
		CurrentOffset = (float)Math.Sin(Time * MathHelper.TwoPi) * Amplitude;
	}
}

}
