namespace GalvoVio
{

/// <summary>
/// Size of the reference screen that layouts are written for (see Galvovio.ReferenceScreenRes).
/// </summary>
public static class Definitions
{
	public static float OriginalWidth { get { return Galvovio.ReferenceScreenRes.X; } }
}

}
