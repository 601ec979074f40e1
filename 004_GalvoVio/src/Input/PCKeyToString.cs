using Microsoft.Xna.Framework.Input;

namespace GalvoVio.Input
{

/// <summary>
/// The label printed on a keyboard key, for showing key bindings.
/// </summary>
public class PCKeyToString
{
	/// <summary>
	/// Digit keys give their digit, punctuation keys their symbol, a few long names a short
	/// form; any other key gives its name (A, F1, Down).
	/// </summary>
	public static string GetPCKeyToString (Keys key)
	{
		if (key >= Keys.D0 && key <= Keys.D9) {
			return ((int)(key - Keys.D0)).ToString ();
		}
		if (key >= Keys.NumPad0 && key <= Keys.NumPad9) {
			return "Num" + (int)(key - Keys.NumPad0);
		}
		switch (key) {
		case Keys.OemComma: return ",";
		case Keys.OemPeriod: return ".";
		case Keys.OemQuestion: return "/";
		case Keys.OemSemicolon: return ";";
		case Keys.OemQuotes: return "'";
		case Keys.OemOpenBrackets: return "[";
		case Keys.OemCloseBrackets: return "]";
		case Keys.OemMinus: return "-";
		case Keys.OemPlus: return "=";
		case Keys.OemPipe: return "\\";
		case Keys.OemTilde: return "`";
		case Keys.Escape: return "Esc";
		case Keys.LeftShift: return "L Shift";
		case Keys.RightShift: return "R Shift";
		case Keys.LeftControl: return "L Ctrl";
		case Keys.RightControl: return "R Ctrl";
		case Keys.LeftAlt: return "L Alt";
		case Keys.RightAlt: return "R Alt";
		}
		return key.ToString ();
	}
}
}
