namespace GalvoVio
{

/// <summary>
/// Three whole numbers, such as a position along a wall, its direction and a length.
/// </summary>
public class Vector3Int
{
	public int X;
	public int Y;
	public int Z;

	public Vector3Int(int _X,int _Y,int _Z)
	{
		X = _X;
		Y = _Y;
		Z = _Z;
	}
}
}
