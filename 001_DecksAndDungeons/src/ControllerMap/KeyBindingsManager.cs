/*
 * Turns each keyboard action into the label shown next to its key. KeyboardLayoutViewManager casts
 * each binding index to the action enum and calls this once per key, so every index it sends needs
 * a case here.
 */
using System;

namespace DecksAndDungeons.ControllerMap
{
    class KeyBindingsManager
    {
        internal static string GetKeyboardActionsToString(PlayerDir.InputBinding.KeyboardActions keyboardaction)
        {
            switch (keyboardaction)
            {
                // The four rotate directions share one label, and so do the two bumpers, so the
                // keyboard view shows these labels more than once.
                case PlayerDir.InputBinding.KeyboardActions.RotateUp: return "Rotate";
                case PlayerDir.InputBinding.KeyboardActions.RotateLeft: return "Rotate";
                case PlayerDir.InputBinding.KeyboardActions.RotateDown: return "Rotate";
                case PlayerDir.InputBinding.KeyboardActions.RotateRight: return "Rotate";
                case PlayerDir.InputBinding.KeyboardActions.LBumper: return "Select Card/Cycle Options";
                case PlayerDir.InputBinding.KeyboardActions.RBumbper: return "Select Card/Cycle Options";
                case PlayerDir.InputBinding.KeyboardActions.Confirm: return "Attack / Confirm";
                case PlayerDir.InputBinding.KeyboardActions.Pause: return "Pause";
                case PlayerDir.InputBinding.KeyboardActions.MoveLeft: return "Move Left / Navigate Menu";
                case PlayerDir.InputBinding.KeyboardActions.MoveRight: return "Move Right / Navigate Menu";
                case PlayerDir.InputBinding.KeyboardActions.MoveUp: return "Move Up / Navigate Menu";
                case PlayerDir.InputBinding.KeyboardActions.MoveDown: return "Move Down / Navigate Menu";
                case PlayerDir.InputBinding.KeyboardActions.Cancel: return "Deselect Card /  Cancel";
                case PlayerDir.InputBinding.KeyboardActions.Info_Map: return "Info / Map";
                case PlayerDir.InputBinding.KeyboardActions.Toggle: return "Toggle / Shuffle";
            }
            // Throws for any action value with no case, which stops the keyboard view's
            // constructor.
            throw new System.Exception("Nope");
        }
    }
}
