/*
 * Keeps one Keys value per Bindings slot and fills the slots with defaults. It saves them as a
 * count followed by one int per key, and polls them to see whether any bound key is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Input;

namespace DecksAndDungeons.PlayerDir.InputBinding
{
    class UserKeyBindings
    {
        public Keys[] KeyUsed;

      
        public UserKeyBindings()
        {
            ResetToDefaults();
        }
        public void SetKey()
        {

        }
        public void LoadUserKeyBindings(Reader reader)
        {
            int tempLength = 0;
            reader.ReadInt("k", ref tempLength);
            // Defaults are restored after the count is read and before the loop, so slots beyond
            // the saved count keep their default key. A saved count larger than Bindings.Count
            // would index past the array.
            ResetToDefaults();
            int tempInt = 0;
            for (int i = 0; i < tempLength; i++)
            {
                reader.ReadInt("k", ref tempInt);
                KeyUsed[i] = (Keys)tempInt;
            }
        }
        public void SaveUserKeyBindings(Writer writer)
        {
            writer.WriteInt("k", KeyUsed.Length);
            for (int i = 0; i < KeyUsed.Length; i++)
            {
                writer.WriteInt("k", (int)KeyUsed[i]);
            }
        }
       
       
        public bool AnyKeyPressed()
        {
            for (int i = 0; i < KeyUsed.Length; i++)
            {
                // The scan stops at the first binding whose state check returns true.
                if (PCKeyData.GetThisKeyState(KeyUsed[i], true, false, false)==true)
                {
                    return true;
                }
            }
            return false;
        }
        public void ResetToDefaults()
        {
            // A fresh array means any Bindings slot not assigned below holds the zero value of
            // Keys.
            KeyUsed = new Keys[(int)Bindings.Count];
            KeyUsed[(int)Bindings.Left] = Keys.A;
            KeyUsed[(int)Bindings.Right] = Keys.D;
            KeyUsed[(int)Bindings.Up] = Keys.W;
            KeyUsed[(int)Bindings.Down] = Keys.S;
            KeyUsed[(int)Bindings.Z_AlterView1] = Keys.Left;
            KeyUsed[(int)Bindings.Z_AlterView2] = Keys.Right;
            KeyUsed[(int)Bindings.Z_AlterView3] = Keys.Up;
            KeyUsed[(int)Bindings.Z_AlterView4] = Keys.Down;
            KeyUsed[(int)Bindings.X_ResetView] = Keys.Q;
            KeyUsed[(int)Bindings.X_2] = Keys.E;
            KeyUsed[(int)Bindings.C_SelectPrimary] = Keys.Enter;
            KeyUsed[(int)Bindings.V_SelectSecondary] = Keys.Back;
            KeyUsed[(int)Bindings.Shift_Down] = Keys.LeftShift;
            KeyUsed[(int)Bindings.Control_Up] = Keys.Z;
            KeyUsed[(int)Bindings.Escape_MenuControl] = Keys.Escape;
        }
    }
}
