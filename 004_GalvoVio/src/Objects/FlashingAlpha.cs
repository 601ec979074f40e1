using System;
using Microsoft.Xna.Framework;

namespace GalvoVio.Objects
{

/// <summary>
/// Shared blinking alphas that anything may read, so all blinking on screen keeps in step. They run
/// from 0 to 1 and back, Slow, Medium and Fast taking 2, 1 and 0.5 seconds a round trip; MediumSin
/// follows a sine curve instead of straight lines. The engine updates them once a frame.
/// </summary>
public class FlashingAlpha
{
	public static FlashingAlpha Slow = new FlashingAlpha(2f, false);
	public static FlashingAlpha Medium = new FlashingAlpha(1f, false);
	public static FlashingAlpha Fast = new FlashingAlpha(0.5f, false);
	public static FlashingAlpha MediumSin = new FlashingAlpha(1f, true);

	public float fAlpha;
	float Period;
	bool Sin;
	float Time;

	FlashingAlpha(float _Period, bool _Sin)
	{
		Period = _Period;
		Sin = _Sin;
	}

	void Update(float DeltaTime)
	{
		Time = (Time + DeltaTime) % Period;
		float part = Time / Period;
		if (Sin)
		{
			fAlpha = 0.5f - 0.5f * (float)Math.Cos(part * MathHelper.TwoPi);
		}
		else
		{
			fAlpha = part < 0.5f ? part * 2f : 2f - part * 2f;
		}
	}

	internal static void UpdateAll(float DeltaTime)
	{
		Slow.Update(DeltaTime);
		Medium.Update(DeltaTime);
		Fast.Update(DeltaTime);
		MediumSin.Update(DeltaTime);
	}
}

}
