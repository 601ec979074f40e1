/*
 * Per-frame hero input that RealTimeController fills and CharacterController reads;
 * UpdateControlMap does nothing.
 */
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Overworld.RealTimeController
{
    public class ControlMap
    {
        public bool PressedConfirm;
        public Vector2 MovementVector;

        public ControlMap()
        { }

        public void UpdateControlMap()
        {

        }
    }
}
