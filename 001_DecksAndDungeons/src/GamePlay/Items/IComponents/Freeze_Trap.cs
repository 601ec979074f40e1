using System.Linq;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    /// <summary>
    /// This holds information relivent to Frozen Traps
    /// </summary>
    class Freeze_Trap
    {
        //The object timer runs from Full Turns to 0
        //If a player triggers it they dont trigger at zero, but go onto the 0 range for 1 turn, then explode
        //If a monster triggers it, they trigger at zero immediatly

        public int TurnsToFreeze;
        /// <summary>
        /// Decides the trigger timing: a player-set trap stays at zero for one extra turn before
        /// exploding, a monster-set one fires at zero.
        /// </summary>
        public bool SetByPlayer;
        public int WoundDamage;
        public Freeze_Trap(int _TurnsToFreeze, bool _SetByPlayer, int _WoundDamage)
        {
            SetByPlayer = _SetByPlayer;
            TurnsToFreeze = _TurnsToFreeze;
            this.WoundDamage = _WoundDamage;
        }
    }
}
