using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Hero;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    class HealthComponent
    {
        /// <summary>
        /// The tile item is destroyed once this reaches 0.
        /// </summary>
        public int Health; //General Level of health, Once this gets to 0 it is destroyed

        public HealthComponent(int _Health)
        {
            this.Health = _Health;
        }

        /// <summary>
        /// Health is clamped at 0, so overkill damage never pushes it negative; returns true once
        /// it reaches 0.
        /// </summary>
        public bool AttackedThis(AttackValues attackvalues)
        {
            this.Health -= attackvalues.GetDamage();
            if (this.Health < 0)
                this.Health = 0;
            return (this.Health == 0);
        }
    }
}
