/*
 * Shield status type with update and draw hooks; the hero CharacterStatus constructor creates one
 * per hero.
 */
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.GamePlay.Characters.Status
{
    class ShieldStatus
    {
        public ShieldStatus()
        {

        }

        public void UpdateShieldStatus()
        {
        }

        public void DrawShieldStatus(Vector2 CharacterLocation)
        {
          
        }







    }
}
