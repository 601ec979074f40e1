using System;

namespace GalvoVio.Objects
{

/// <summary>
/// A sine wave over time: CurrentOffset swings between -Amplitude and Amplitude, Frequency times a
/// second.
/// </summary>
public class SinSocillator
{
	public float CurrentOffset;
	float Frequency;
	float Amplitude;
	float Timer;

	public SinSocillator(float _Frequency,float _Amplitude)
	{
		Frequency = _Frequency;
		Amplitude = _Amplitude;
	}

	public void UpdateSinOscillator(float DeltaTime)
	{
		// The timer wraps each full cycle so it never grows large enough to lose precision.
		Timer+=DeltaTime*Frequency;
		Timer-=(float)Math.Floor(Timer);
		CurrentOffset = Amplitude*(float)Math.Sin(Timer*Math.PI*2);
	}
}
}
