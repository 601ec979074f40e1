using Microsoft.Xna.Framework;

namespace GalvoVio.Objects
{

/// <summary>
/// Two sine waves, one on X and one on Y, each with its own frequency and amplitude, so
/// CurrentOffset wanders on a Lissajous path.
/// </summary>
public class DualSinOscillator
{
	public Vector2 CurrentOffset;
	SinSocillator XWave;
	SinSocillator YWave;

	public DualSinOscillator(float FrequencyX,float FrequencyY,float AmplitudeX,float AmplitudeY)
	{
		XWave = new SinSocillator(FrequencyX,AmplitudeX);
		YWave = new SinSocillator(FrequencyY,AmplitudeY);
	}

	public void UpdateDualSinOscillator(float DeltaTime)
	{
		XWave.UpdateSinOscillator(DeltaTime);
		YWave.UpdateSinOscillator(DeltaTime);
		CurrentOffset = new Vector2(XWave.CurrentOffset,YWave.CurrentOffset);
	}
}
}
