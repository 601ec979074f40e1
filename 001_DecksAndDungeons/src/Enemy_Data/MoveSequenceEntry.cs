/*
 * Holds one step of an enemy move sequence: a direction and whether that step is an attack. The
 * second constructor copies both fields from an existing entry.
 */
using GalvoVio.Buttons;

namespace DecksAndDungeons.Enemy_Data
{
    class MoveSequenceEntry
    {
        public DirectionPressed direction;
        public bool IsAttack;
        public MoveSequenceEntry(DirectionPressed _direction, bool _IsAttack = false)
        {
            direction = _direction;
            IsAttack = _IsAttack;
        }

        public MoveSequenceEntry(MoveSequenceEntry deepcopythis)
        {
            direction = deepcopythis.direction;
            IsAttack = deepcopythis.IsAttack;

        }

    }
}
