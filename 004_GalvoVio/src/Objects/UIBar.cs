using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{

/// <summary>
/// A filling bar drawn from a white pixel: a dark frame, the contents filled from the left with a light
/// strip along the top and a dark strip along the bottom, and a white flash over the contents.
/// </summary>
public class UIBar
{
	public GameObject BarContents;
	public GameObject BarContentsTopHighLight;
	public GameObject BarContentsBottomLowlight;
	GameObject Frame;
	GameObject WhiteFlash;

	Vector2 Size;
	float Border;
	bool DrawFromLeft;
	float Fullness;

	/// <param name="_Size">Inside size of the bar.</param>
	/// <param name="_Border">Width of the frame round it.</param>
	/// <param name="_DrawFromLeft">Whether the location is the bar's left middle; otherwise its centre.</param>
	public UIBar(Vector2 _Size, float _Border, Rectangle WhitePixel, bool _DrawFromLeft = false)
	{
		Size = _Size;
		Border = _Border;
		DrawFromLeft = _DrawFromLeft;
		Frame = new GameObject();
		Frame.DrawRect = WhitePixel;
		Frame.SetAllColours(0, 0, 0);
		BarContents = new GameObject(Frame);
		BarContentsTopHighLight = new GameObject(Frame);
		BarContentsBottomLowlight = new GameObject(Frame);
		WhiteFlash = new GameObject(Frame);
		WhiteFlash.SetAllColours(1, 1, 1);
		WhiteFlash.SetAlpha(0);
	}

	/// <summary>
	/// Green contents; Bright gives the lighter green.
	/// </summary>
	public void SetUpGreenBar(bool Bright = false)
	{
		Vector3 green = Bright ? new Vector3(90, 220, 60) / 255f : new Vector3(40, 170, 40) / 255f;
		BarContents.SetAllColours(green);
		BarContentsTopHighLight.SetAllColours(Vector3.Min(green * 1.4f, Vector3.One));
		BarContentsBottomLowlight.SetAllColours(green * 0.7f);
	}

	public void SetFullness(float _Fullness)
	{
		Fullness = MathHelper.Clamp(_Fullness, 0f, 1f);
	}

	/// <summary>
	/// Shows a white flash of the given strength over the contents, fading over Time seconds.
	/// </summary>
	public void SetWhiteFlash(float Time, float Strength)
	{
		WhiteFlash.SetAlpha(false, Time, Strength, 0f);
	}

	public void UpdateUIBar(float DeltaTime)
	{
		BarContents.UpdateColours(DeltaTime);
		BarContentsTopHighLight.UpdateColours(DeltaTime);
		BarContentsBottomLowlight.UpdateColours(DeltaTime);
		WhiteFlash.UpdateColours(DeltaTime);
	}

	/// <param name="RightToLeft">Fill from the right end instead of the left.</param>
	/// <param name="Scale">Multiplies the bar's size and frame.</param>
	public void DrawUI_Bar(SpriteBatch spritebatch, Vector2 Location, Texture2D texture, bool RightToLeft = false, float Scale = 1f)
	{
		Vector2 size = Size * Scale;
		float border = Border * Scale;
		Vector2 left = DrawFromLeft ? Location : Location - new Vector2(size.X * 0.5f, 0);
		Vector2 topleft = left - new Vector2(0, size.Y * 0.5f);
		Frame.Draw(spritebatch, texture, topleft - new Vector2(border, border), size + new Vector2(border * 2, border * 2));

		Vector2 fill = new Vector2(size.X * Fullness, size.Y);
		Vector2 filltopleft = RightToLeft ? topleft + new Vector2(size.X - fill.X, 0) : topleft;
		float strip = size.Y * 0.25f;
		BarContents.Draw(spritebatch, texture, filltopleft, fill);
		BarContentsTopHighLight.Draw(spritebatch, texture, filltopleft, new Vector2(fill.X, strip));
		BarContentsBottomLowlight.Draw(spritebatch, texture, filltopleft + new Vector2(0, size.Y - strip), new Vector2(fill.X, strip));
		if (WhiteFlash.fAlpha > 0)
		{
			WhiteFlash.Draw(spritebatch, texture, filltopleft, fill);
		}
	}
}

}
