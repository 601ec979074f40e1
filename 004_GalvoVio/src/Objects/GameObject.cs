using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{

/// <summary>
/// Base of most screen pieces: one DrawRect of a sprite sheet drawn at vLocation with an origin, scale,
/// rotation, colour and alpha. Colour and alpha move toward their targets in UpdateColours.
/// </summary>
public class GameObject
{
	public Vector2 vLocation;
	public Rectangle DrawRect;
	public Vector2 DrawOrigin;
	public float scale = 1f;
	public float Rotation;
	public bool bActive;

	public float fRed = 1f;
	public float fGreen = 1f;
	public float fBlue = 1f;
	public float fAlpha = 1f;
	public float fTargetRed = 1f;
	public float fTargetGreen = 1f;
	public float fTargetBlue = 1f;
	public float fTargetAlpha = 1f;

	// Units per second each channel moves toward its target.
	float RedSpeed;
	float GreenSpeed;
	float BlueSpeed;
	float AlphaSpeed;
	// Seconds left before UpdateColours starts moving the channels.
	float ColourDelay;

	public GameObject()
	{
	}

	/// <summary>
	/// Copies the location, rect, origin, scale, rotation and colours of another object.
	/// </summary>
	public GameObject(GameObject CopyThis)
	{
		vLocation = CopyThis.vLocation;
		DrawRect = CopyThis.DrawRect;
		DrawOrigin = CopyThis.DrawOrigin;
		scale = CopyThis.scale;
		Rotation = CopyThis.Rotation;
		bActive = CopyThis.bActive;
		fRed = CopyThis.fRed;
		fGreen = CopyThis.fGreen;
		fBlue = CopyThis.fBlue;
		fAlpha = CopyThis.fAlpha;
		fTargetRed = CopyThis.fTargetRed;
		fTargetGreen = CopyThis.fTargetGreen;
		fTargetBlue = CopyThis.fTargetBlue;
		fTargetAlpha = CopyThis.fTargetAlpha;
	}

	public void SetDrawOriginToCentre()
	{
		DrawOrigin = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height * 0.5f);
	}

	public void SetDrawOriginToPoint(DrawOriginPosition position = DrawOriginPosition.Bottom)
	{
		float X = 0;
		float Y = 0;
		switch (position)
		{
			case DrawOriginPosition.TopCentre:
			case DrawOriginPosition.Centre:
			case DrawOriginPosition.Bottom:
				X = DrawRect.Width * 0.5f;
				break;
			case DrawOriginPosition.TopRight:
			case DrawOriginPosition.Right:
			case DrawOriginPosition.BottomRight:
				X = DrawRect.Width;
				break;
		}
		switch (position)
		{
			case DrawOriginPosition.Left:
			case DrawOriginPosition.Centre:
			case DrawOriginPosition.Right:
				Y = DrawRect.Height * 0.5f;
				break;
			case DrawOriginPosition.BottomLeft:
			case DrawOriginPosition.Bottom:
			case DrawOriginPosition.BottomRight:
				Y = DrawRect.Height;
				break;
		}
		DrawOrigin = new Vector2(X, Y);
	}

	#region colours
	public void SetAllColours(float Red, float Green, float Blue)
	{
		fRed = fTargetRed = Red;
		fGreen = fTargetGreen = Green;
		fBlue = fTargetBlue = Blue;
	}

	public void SetAllColours(Vector3 Colour)
	{
		SetAllColours(Colour.X, Colour.Y, Colour.Z);
	}

	public void SetAllColours(Color Colour)
	{
		SetAllColours(Colour.ToVector3());
	}

	/// <summary>
	/// Sets alpha and its target at once, so nothing fades.
	/// </summary>
	public void SetAlpha(float Alpha)
	{
		fAlpha = fTargetAlpha = Alpha;
	}

	/// <summary>
	/// Fades alpha from Start (or from the current alpha when FromCurrent is set) to End over Time seconds.
	/// </summary>
	public void SetAlpha(bool FromCurrent, float Time, float Start, float End = 0f)
	{
		if (!FromCurrent)
		{
			fAlpha = Start;
		}
		fTargetAlpha = End;
		AlphaSpeed = GetSpeed(fAlpha, End, Time);
	}

	/// <summary>
	/// Fades the colour from Start (or from the current colour when FromCurrent is set) to End over Time
	/// seconds.
	/// </summary>
	public void SetColours(bool FromCurrent, float Time, Vector3 Start, Vector3 End)
	{
		if (!FromCurrent)
		{
			fRed = Start.X;
			fGreen = Start.Y;
			fBlue = Start.Z;
		}
		fTargetRed = End.X;
		fTargetGreen = End.Y;
		fTargetBlue = End.Z;
		RedSpeed = GetSpeed(fRed, End.X, Time);
		GreenSpeed = GetSpeed(fGreen, End.Y, Time);
		BlueSpeed = GetSpeed(fBlue, End.Z, Time);
	}

	/// <summary>
	/// Fades from the current colour to Colour over Time seconds.
	/// </summary>
	public void SetTargetColours(float Time, Vector3 Colour)
	{
		SetColours(true, Time, Vector3.Zero, Colour);
	}

	/// <summary>
	/// Flashes to Colour and fades back to the target colour over Time seconds.
	/// </summary>
	public void SetPrimaryColours(float Time, Vector3 Colour)
	{
		SetColours(false, Time, Colour, new Vector3(fTargetRed, fTargetGreen, fTargetBlue));
	}

	/// <summary>
	/// Holds colour and alpha changes for Delay seconds.
	/// </summary>
	public void SetColourDelay(float Delay)
	{
		ColourDelay = Delay;
	}

	/// <summary>
	/// Called each frame: once alpha reaches its target it heads back to the other end, so it swings
	/// between High and Low, Time seconds each way.
	/// </summary>
	public void AlphaCycle(float Time, float High, float Low)
	{
		if (fAlpha == fTargetAlpha)
		{
			SetAlpha(true, Time, fAlpha, fAlpha >= High ? Low : High);
		}
	}

	/// <summary>
	/// Called each frame: once the colour reaches its target it heads to the other colour.
	/// </summary>
	public void ColourCycle(float Time, float Red1, float Green1, float Blue1, float Red2, float Green2, float Blue2)
	{
		if (fRed == fTargetRed && fGreen == fTargetGreen && fBlue == fTargetBlue)
		{
			Vector3 first = new Vector3(Red1, Green1, Blue1);
			Vector3 second = new Vector3(Red2, Green2, Blue2);
			SetColours(true, Time, Vector3.Zero, new Vector3(fRed, fGreen, fBlue) == first ? second : first);
		}
	}

	public void UpdateColours(float DeltaTime)
	{
		if (ColourDelay > 0)
		{
			ColourDelay -= DeltaTime;
			return;
		}
		fRed = MoveToward(fRed, fTargetRed, RedSpeed * DeltaTime);
		fGreen = MoveToward(fGreen, fTargetGreen, GreenSpeed * DeltaTime);
		fBlue = MoveToward(fBlue, fTargetBlue, BlueSpeed * DeltaTime);
		fAlpha = MoveToward(fAlpha, fTargetAlpha, AlphaSpeed * DeltaTime);
	}

	public Color GetColour()
	{
		return new Color(fRed, fGreen, fBlue);
	}

	static float GetSpeed(float From, float To, float Time)
	{
		if (Time <= 0)
		{
			return float.MaxValue;
		}
		return System.Math.Abs(To - From) / Time;
	}

	static float MoveToward(float Value, float Target, float Step)
	{
		if (Value < Target)
		{
			return System.Math.Min(Value + Step, Target);
		}
		return System.Math.Max(Value - Step, Target);
	}
	#endregion

	#region draw
	public void Draw(SpriteBatch spritebatch, Texture2D texture)
	{
		Draw(spritebatch, texture, vLocation, scale, Rotation, false, DrawRect, fAlpha, GetColour());
	}

	public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset)
	{
		Draw(spritebatch, texture, vLocation + Offset, scale, Rotation, false, DrawRect, fAlpha, GetColour());
	}

	public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset, float Alpha)
	{
		Draw(spritebatch, texture, vLocation + Offset, scale, Rotation, false, DrawRect, Alpha, GetColour());
	}

	public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset, float Scale, float Alpha)
	{
		Draw(spritebatch, texture, vLocation + Offset, Scale, Rotation, false, DrawRect, Alpha, GetColour());
	}

	public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset, Vector2 vScale)
	{
		Draw(spritebatch, texture, vLocation + Offset, vScale, Rotation, DrawRect, fAlpha, GetColour());
	}

	public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset, Vector2 vScale, float Alpha)
	{
		Draw(spritebatch, texture, vLocation + Offset, vScale, Rotation, DrawRect, Alpha, GetColour());
	}

	/// <summary>
	/// Draws Rect at Position (not offset by vLocation). With StretchToScreenRatio the height is scaled by
	/// the screen ratio so the sprite keeps its shape on screens wider than the reference.
	/// </summary>
	public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Position, float Scale, float rotation, bool StretchToScreenRatio, Rectangle Rect, float Alpha, Color Colour)
	{
		Vector2 vScale = new Vector2(Scale, Scale);
		if (StretchToScreenRatio)
		{
			vScale.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
		}
		Draw(spritebatch, texture, Position, vScale, rotation, Rect, Alpha, Colour);
	}

	public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Position, Vector2 vScale, float rotation, Rectangle Rect, float Alpha, Color Colour)
	{
		DrawToScreen(spritebatch, texture, Position, Rect, Colour * Alpha, rotation, DrawOrigin, vScale);
	}

	/// <summary>
	/// Draws Rect with its Origin at a layout Position, converted to screen pixels by RenderMath.ScreenScale.
	/// </summary>
	protected static void DrawToScreen(SpriteBatch spritebatch, Texture2D texture, Vector2 Position, Rectangle Rect, Color Colour, float rotation, Vector2 Origin, Vector2 vScale)
	{
		spritebatch.Draw(texture, Position * RenderMath.ScreenScale, Rect, Colour, rotation, Origin, vScale * RenderMath.ScreenScale, SpriteEffects.None, 0f);
	}

	/// <summary>
	/// Draws at vLocation in world space: moved and zoomed by Galvovio.WorldOriginandScale.
	/// </summary>
	public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D texture)
	{
		WorldOffsetDraw(spritebatch, texture, vLocation, scale, Rotation, DrawRect, fAlpha, GetColour());
	}

	public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D texture, float Alpha)
	{
		WorldOffsetDraw(spritebatch, texture, vLocation, scale, Rotation, DrawRect, Alpha, GetColour());
	}

	public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D texture, Vector2 WorldPosition, Vector2 scale, float rotation = 0f)
	{
		Draw(spritebatch, texture, RenderMath.TranslateWorldSpaceToScreenSpace(WorldPosition), scale * Galvovio.WorldOriginandScale.Z, rotation, DrawRect, fAlpha, GetColour());
	}

	public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D texture, Vector2 WorldPosition, float Scale, float rotation, Rectangle Rect, float Alpha, Color Colour, bool StretchToScreenRatio = false)
	{
		Draw(spritebatch, texture, RenderMath.TranslateWorldSpaceToScreenSpace(WorldPosition), Scale * Galvovio.WorldOriginandScale.Z, rotation, StretchToScreenRatio, Rect, Alpha, Colour);
	}
	#endregion
}

}
