/*
 * Feeds the player's movement stick into a character controller set up with the TowerGate
 * collision type, so a character can be moved around the shop in real time; the class draws
 * nothing itself.
 */
using DecksAndDungeons.Overworld.RealTimeController;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.SpecialRooms.Shop
{
    class RealTimeShopController
    {
        CharacterController Hiro;
        ControlMap playercontrolmap;

        public RealTimeShopController()
        {
            Hiro = new CharacterController(LevelCollisionType.TowerGate);
            playercontrolmap = new ControlMap();
        }

        public void UpdateRealTimeShopController(Player player, float DeltaTime)
        {
            playercontrolmap.MovementVector = player.inputmap.MovementStick;
            // The stick's Y is flipped before it reaches the controller.
            playercontrolmap.MovementVector.Y *= -1;

            Hiro.UpdateCharacterController(playercontrolmap, DeltaTime, player);
        }

        public void DrawRealTimeShopController()
        {
           
        }
    }
}
