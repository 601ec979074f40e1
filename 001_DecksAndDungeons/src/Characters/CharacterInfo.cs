/*
 * Stores a character's directional base rectangles, or only the downward one, with HasFullRotation
 * recording which constructor was used.
 */
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Characters
{
    class CharacterInfo
    {
        public Rectangle Base_Right, Base_Up, Base_Down, Base_Left;
        public bool HasFullRotation;
        public int Frames;
        /// <summary>
        /// Arguments come in down, up, right, left order, unlike the field declaration.
        /// </summary>
        public CharacterInfo(Rectangle _Base_Down,Rectangle _Base_Up,Rectangle _Base_Right,Rectangle _Base_Left)
        {
            Base_Right = _Base_Right;
            Base_Down = _Base_Down;
            Base_Up = _Base_Up;
            Base_Left = _Base_Left;
            HasFullRotation = true;
        }
        /// <summary>
        /// The other three rectangles keep their default value.
        /// </summary>
        public CharacterInfo(Rectangle _Base_Down)
        {
            Base_Down = _Base_Down;
            HasFullRotation = false;
        }

    }
}
