namespace GalvoVio.Input
{

/// <summary>
/// The phone's own buttons. The back button arrives as the pad's Back button.
/// </summary>
public class MobileButtonState
{
	public bool MobileBackButtonIsTapped;
}
}
