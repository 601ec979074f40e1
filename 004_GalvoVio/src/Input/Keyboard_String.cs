/*
 * Builds a shared static text buffer from keyboard presses, polled once per frame through
 * UpdateKeyboard_String. The current KeyboardState is compared with last frame's, so each key
 * counts once, on the frame it goes down. Enter sets EnterPressed for that frame only, Backspace
 * removes the last character and Space appends a space. Other keys are turned from their Keys
 * names into characters, using shifted symbols when Shift is held and lowercasing letters when it
 * is not. FilterStringToNumeric strips text down to digits and dots, either for a given string or
 * in place on CurrentString.
 */
using System;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Input;
using GalvoVio.Buttons;
using System.Collections.Generic;

namespace GalvoVio.Input
{
	public class Keyboard_String
	{
		public static string CurrentString ="";
		static KeyboardState oldKeyboardState;
		static KeyboardState currentKeyboardState;
		public static bool EnterPressed = false;

		/// <summary>
		/// Letters whose single-character key names get lowercased when Shift is up; the list is
		/// built lazily on the first update.
		/// </summary>
		static List<char> chars;
		public Keyboard_String ()
		{

		}

		public static void UpdateKeyboard_String(bool IgnoreNonSymbolOrTranslateToSymbolWhenPossible=false)
		{

			if (chars == null) {
				chars = new List<char> ();
				chars.Add ('Q');
				chars.Add ('W');
				chars.Add ('E');
				chars.Add ('R');
				chars.Add ('T');
				chars.Add ('Y');
				chars.Add ('U');
				chars.Add('I');
				chars.Add('O');
				chars.Add('P');
				chars.Add('A');
				chars.Add('S');
				chars.Add('D');
				chars.Add('F');
				chars.Add('G');
				chars.Add('H');
				chars.Add('J');
				chars.Add('K');
				chars.Add('L');
				chars.Add('Z');
				chars.Add('X');
				chars.Add('C');
				chars.Add('V');
				chars.Add('B');
				chars.Add('N');
				chars.Add('M');
			}
			// Cleared at the start of every call, so a second call in the same frame wipes an
			// Enter press before later readers see it.
			EnterPressed = false;


			currentKeyboardState = Keyboard.GetState ();

			var PressedKeys = currentKeyboardState.GetPressedKeys ();
			bool IsShiftDown = currentKeyboardState.IsKeyDown (Keys.LeftShift) || currentKeyboardState.IsKeyDown (Keys.RightShift);




			// Go through each pressed key
			foreach (var key in PressedKeys)
			{
				// If it wasn't pressed last frame
				if (oldKeyboardState.IsKeyUp (key)) {

						if (key == Keys.Enter) {
							EnterPressed = true;
						} else if (key == Keys.Back) {
							// Guards Backspace on an empty buffer, where Remove would throw.
							if (CurrentString.Length > 0)
								CurrentString = CurrentString.Remove (CurrentString.Length - 1, 1);
						} else if (key == Keys.RightShift || key == Keys.LeftShift) {

						} else if (key == Keys.Space) {
							// Inserting at Length is an append.
							CurrentString = CurrentString.Insert (CurrentString.Length, " ");
						} else {
							//If the key was pressed this frame
							string str = key.ToString ();




						
						if (IgnoreNonSymbolOrTranslateToSymbolWhenPossible) {
							// With the flag set, keys in these enum ranges and Tab are blanked so
							// nothing is added; without it, their enum name is appended as text.
							if (((int)key >= (int)Keys.Pause && (int)key <= (int)Keys.Help) ||((int)key >= (int)Keys.LeftWindows && (int)key <= (int)Keys.Sleep) ||
								((int)key >= (int)Keys.NumLock && (int)key <= (int)Keys.LaunchApplication2) ||
							    key == Keys.Tab) {
								str = "";
							}


							// NumPad key names end in their digit, so "NumPad7" becomes "7"; this
							// only happens with the flag set.
							if ((int)key >= (int)Keys.NumPad0 && (int)key <= (int)Keys.NumPad9) {
								str = str.Substring (str.Length - 1, 1);
							}

						}
						// Top-row digit keys are named D0–D9 and OEM keys by descriptive names, so
						// they are mapped to the unshifted character here before any Shift
						// handling.
						if (str == "D1") {
							str = "1";
						} else if (str == "D2") {
							str = "2";
						} else if (str == "D3") {
							str = "3";
						} else if (str == "D4") {
							str = "4";
						} else if (str == "D5") {
							str = "5";
						} else if (str == "D6") {
							str = "6";
						} else if (str == "D7") {
							str = "7";
						} else if (str == "D8") {
							str = "8";
						} else if (str == "D9") {
							str = "9";
						} else if (str == "D0") {
							str = "0";

						} else if (str == "OemOpenBrackets") {
							str = "[";
						} else if (str == "OemCloseBrackets") {
							str = "]";
						} else if (str == "OemPipe") {
							str = "\\";
						} else if (str == "OemMinus") {
							str = "-";
						} else if (str == "OemPlus") {
							str = "=";
						} else if (str == "OemTilde") {
							str = "~";
						} else if (key == Keys.Decimal) {
							str = ".";
						} else if (key == Keys.Subtract) {
							str = "-";
						} else if (key == Keys.Divide) {
							str = "/";
						} else if (key == Keys.Multiply) {
							str = "*";
						} else if (key == Keys.Add) {
							str = "+";
						} else if (key == Keys.OemComma) {
							str = ",";
						} else if (key == Keys.OemPeriod) {
							str = ".";
						} else if (key == Keys.OemQuestion) {
							str = "/";
						} else if (key == Keys.OemSemicolon) {
							str = ";";
						} else if (key == Keys.OemQuotes) {
							str = "'";
						} else if (key == Keys.Oem8) {
							str = "¬";
						}
					

						// The Shift mapping works on the already translated text, so "1" becomes
						// "!"; the ToUpper after it also uppercases any longer key name that fell
						// through.
						if (IsShiftDown) {
							if (str == "1") {
								str = "!";
							} else if (str == "2") {
								str = "@";
							} else if (str == "3") {
								str = "#";
							} else if (str == "4") {
								str = "$";
							} else if (str == "5") {
								str = "%";
							} else if (str == "6") {
								str = "^";
							} else if (str == "7") {
								str = "&";
							} else if (str == "8") {
								str = "*";
							} else if (str == "9") {
								str = "(";
							} else if (str == "0") {
								str = ")";
							} else if (key == Keys.OemMinus) {
								str = "_";
							} else if (key == Keys.OemPlus) {
								str = "+";
							} else if (str == "[") {
								str = "{";
							} else if (str == "]") {
								str = "}";
							} else if (key == Keys.OemPipe) {
								str = "|";
							} else if (str == ";") {
								str = ":";
							} else if (str == "'") {
								str = "\"";
							} else if (str == ",") {
								str = "<";
							} else if (str == ".") {
								str = ">";
							} else if (key == Keys.OemQuestion) {
								str = "?";
							} else if (key == Keys.OemTilde) {
								str = "`";
							}
							str = str.ToUpper ();
						} else if(str.Length==1) {
							char strchar = str [0];
							if (chars.Contains(strchar)) {
								str = str.ToLower ();
							}
						}


							CurrentString += str;
						}
					
				}
			}
			// Stored so the next call can tell newly pressed keys from held ones.
			oldKeyboardState = currentKeyboardState;
		}
		/// <summary>
		/// Keeps only '.' and 0–9 in order, so "a1.2b" becomes "1.2"; repeated dots such as "1..2"
		/// are kept.
		/// </summary>
		public static string FilterStringToNumeric (string FilterThis)
		{
			string compare = FilterThis;
			FilterThis = "";

			for (int i = 0; i < compare.Length; i++) {
				if (compare [i] == '.' || compare [i] == '0' || compare [i] == '1' || compare [i] == '2' ||
				   compare [i] == '3' || compare [i] == '4' || compare [i] == '5' || compare [i] == '6' ||
				   compare [i] == '7' || compare [i] == '8' || compare [i] == '9' || compare [i] == '0' 
				
				) {
					FilterThis += compare [i].ToString ();
				}
			}
			return FilterThis;
		}
		/// <summary>
		/// Applies the filter in place to the shared buffer.
		/// </summary>
		public static void FilterStringToNumeric()
		{
			Keyboard_String.CurrentString = Keyboard_String.FilterStringToNumeric (Keyboard_String.CurrentString);
		}
	}
}
