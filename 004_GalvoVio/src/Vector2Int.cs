/*
 * A mutable whole-number point whose operators build a new instance and leave both operands
 * unchanged. Since == is not overloaded it compares references, so CompareMatches is the
 * comparison by value.
 */
using System;

namespace GalvoVio
{

/// <summary>
/// A whole-number 2D point, such as a tile location.
/// </summary>
public class Vector2Int
{
	public int X;
	public int Y;

	public Vector2Int()
	{
	}

	public Vector2Int(int _X,int _Y)
	{
		X = _X;
		Y = _Y;
	}

	/// <summary>
	/// Rounds each coordinate down, so 2.7 becomes 2 and -0.5 becomes -1.
	/// </summary>
	public Vector2Int(float _X,float _Y)
	{
		X = (int)Math.Floor(_X);
		Y = (int)Math.Floor(_Y);
	}

	public Vector2Int(Vector2Int CopyThis)
	{
		X = CopyThis.X;
		Y = CopyThis.Y;
	}

	public Vector2Int(Reader reader)
	{
		// X is read before Y, both under tag "v", so only their order matches them to what
		// SaveVector2Int wrote.
		reader.ReadInt("v",ref X);
		reader.ReadInt("v",ref Y);
	}

	public void SaveVector2Int(Writer writer)
	{
		writer.WriteInt("v",X);
		writer.WriteInt("v",Y);
	}

	public bool CompareMatches(Vector2Int Other)
	{
		// Other must not be null.
		return X==Other.X&&Y==Other.Y;
	}

	public static Vector2Int operator +(Vector2Int A,Vector2Int B)
	{
		return new Vector2Int(A.X+B.X,A.Y+B.Y);
	}

	public static Vector2Int operator -(Vector2Int A,Vector2Int B)
	{
		return new Vector2Int(A.X-B.X,A.Y-B.Y);
	}

	public static Vector2Int operator *(Vector2Int A,int B)
	{
		return new Vector2Int(A.X*B,A.Y*B);
	}
}
}
