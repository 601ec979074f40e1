namespace GalvoVio.Events
{

/// <summary>
/// Tracks the app going to the background and coming back; the game reads and clears
/// SystemHasJustResumed once after a resume.
/// </summary>
public static class SystemResume
{
	public static bool SystemHasJustResumed;

	public static void OnSystemResumeFromSuspended()
	{
		SystemHasJustResumed = true;
	}

	public static void OnSystemEnterBackground()
	{
		// A resume the game has not read yet is dropped when the app leaves again.
		SystemHasJustResumed = false;
	}
}

}
