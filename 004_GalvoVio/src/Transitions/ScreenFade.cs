using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{

/// <summary>
/// A full-screen cover used between game states: BeginFade(true) covers the screen, BeginFade(false)
/// uncovers it. FadeActive stays true until the fade has reached its end.
/// </summary>
public class ScreenFade : GameObject
{
	public bool FadeActive;
	float FadeInTime = 0.3f;

	/// <param name="White">Fade to white instead of black.</param>
	public ScreenFade(Rectangle WhitePixel, bool White)
	{
		DrawRect = WhitePixel;
		if (White)
		{
			SetAllColours(1, 1, 1);
		}
		else
		{
			SetAllColours(0, 0, 0);
		}
		SetAlpha(0);
	}

	/// <summary>
	/// Fades out (covers) or in from the current alpha. FadeOutTime is the seconds to cover the screen;
	/// FadeInTime, kept for the fade back in, is the same as FadeOutTime when -1.
	/// </summary>
	public void BeginFade(bool fadeOUT, float FadeOutTime = 0.3f, float _FadeInTime = -1f)
	{
		FadeActive = true;
		if (fadeOUT)
		{
			FadeInTime = _FadeInTime < 0 ? FadeOutTime : _FadeInTime;
			SetAlpha(true, FadeOutTime, fAlpha, 1f);
		}
		else
		{
			SetAlpha(true, FadeInTime, fAlpha, 0f);
		}
	}

	public void UpdateScreenFade(float DeltaTime)
	{
		UpdateColours(DeltaTime);
		if (fAlpha == fTargetAlpha)
		{
			FadeActive = false;
		}
	}

	public void DrawScreenFade(SpriteBatch spritebatch, Texture2D texture)
	{
		if (fAlpha > 0)
		{
			Draw(spritebatch, texture, Vector2.Zero, Galvovio.ReferenceScreenRes);
		}
	}
}

}
