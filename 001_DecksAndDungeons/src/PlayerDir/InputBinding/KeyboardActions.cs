/*
 * Fifteen keyboard actions, values 0 to 14, closed by Count at 15.
 */
namespace DecksAndDungeons.PlayerDir.InputBinding
{
        internal enum KeyboardActions { MoveUp,MoveLeft,MoveDown,MoveRight,
            RotateLeft,RotateRight,RotateUp,RotateDown,
            Confirm,Cancel,LBumper,RBumbper,
            Info_Map,Toggle,Pause,
            Count}
}
