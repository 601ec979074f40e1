using System;
using Microsoft.Xna.Framework;

namespace GalvoVio
{

/// <summary>
/// Small maths helpers: random floats, point-in-box hits and angle/vector conversions. Angles are
/// in radians, 0 pointing along +X and growing towards +Y.
/// </summary>
public static class MathStuff
{
	static Random rnd = new Random();

	/// <summary>
	/// A random float from Min up to (not including) Max, drawn from the given Random (for a
	/// seeded sequence) or the shared one.
	/// </summary>
	public static float getRandomFloat(float Min,float Max,Random random=null)
	{
		return Min+(float)(random??rnd).NextDouble()*(Max-Min);
	}

	/// <summary>
	/// True when Point lies in the box Width by Height, both times Scale, placed at Location: with
	/// IsCentred the box's centre is at Location, otherwise its top-left corner.
	/// </summary>
	public static bool CheckPointCollision(bool IsCentred,Vector2 Location,float Scale,float Width,float Height,Vector2 Point)
	{
		float W = Width*Scale;
		float H = Height*Scale;
		Vector2 TopLeft = Location;
		if(IsCentred)
		{
			TopLeft -= new Vector2(W*0.5f,H*0.5f);
		}
		return Point.X>=TopLeft.X&&Point.X<=TopLeft.X+W&&Point.Y>=TopLeft.Y&&Point.Y<=TopLeft.Y+H;
	}

	public static float GetVectorToRadians(Vector2 Direction)
	{
		return (float)Math.Atan2(Direction.Y,Direction.X);
	}

	public static Vector2 GetRadianToVector(float Radians)
	{
		return new Vector2((float)Math.Cos(Radians),(float)Math.Sin(Radians));
	}

	public static Vector2 GetPointOffsetFromAngle(float Radians,float Radius)
	{
		return GetRadianToVector(Radians)*Radius;
	}

	public static float GetCircleCircumnference(float Radius)
	{
		return 2f*(float)Math.PI*Radius;
	}
}
}
