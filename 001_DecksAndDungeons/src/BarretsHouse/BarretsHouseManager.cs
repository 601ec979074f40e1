/*
 * Sets up a fixed 8 by 8 tile room with a still camera and a fixed zoom, shows the BarretsHouse
 * cell of the shared room renderer, and walks a character controller from the player's stick. Each
 * update first runs the room's lightning fade. Movement and the exit check then run only while the
 * screen fade is fully clear. Standing on the house exit while facing down queues overworld setup
 * and starts the fade.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.AuctionHouse;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.Overworld.RealTimeController.Collision;

namespace DecksAndDungeons.BarretsHouse
{
    /// <summary>
    /// Barret's house: his room, with the hero walking in it; standing on the exit facing down
    /// returns to the overworld, as in the auction house.
    /// </summary>
    class BarretsHouseManager
    {
        AuctionWorld auctionworld;
        CharacterController Hiro;
        ControlMap playercontrolmap;

        public BarretsHouseManager(Player player)
        {
            GamePlay.TileMath.SetMapLimits(new Vector2Int(0, 0), new Vector2Int(8, 8));
            GamePlay.GamePlayManager.cameramanager = new GamePlay.Camera.CameraManager(false, false, false);
            // The zoom is 3 times the screen ratio's Y multiplier, and the target is set to the
            // same value so the two start equal.
            Galvovio.WorldOriginandScale.Z = 3 * Galvovio.ScreenRationReductionMultiplier.Y;
            Galvovio.TargetWorldOriginandScale.Z = Galvovio.WorldOriginandScale.Z;

            auctionworld = new AuctionWorld(player, WORLDTHING.BarretsHouse);
            Hiro = new CharacterController(LevelCollisionType.BarretsHouse);
            playercontrolmap = new ControlMap();
        }

        public void UpdateBarretsHouseManager(Player player, float DeltaTime)
        {
            auctionworld.UpdateAuctionWorld(DeltaTime);

            // MovementVector is filled from the stick and then has its Y negated in place, so the
            // controller reads Y the other way up from the stick.
            playercontrolmap.MovementVector = player.inputmap.MovementStick;
            playercontrolmap.MovementVector.Y *= -1;

            // The exact zero check keeps the hero from moving or leaving while any fade is on
            // screen.
            if (Game1.screenfade.fAlpha == 0.0f)
            {
                Hiro.UpdateCharacterController(playercontrolmap, DeltaTime, player);
                // Both conditions must hold in the same frame: the hero has to be on an
                // ExitBuilding point and facing Down.
                if (EdgeCollisions.GetInterActionPointHouse(Hiro.vLocation) == InteractionPoint.ExitBuilding && Hiro.FacingThisWay == GalvoVio.Buttons.DirectionPressed.Down)
                {
                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                    Game1.screenfade.BeginFade(true);
                }
            }
        }

        public void DrawBarretsHouseManager()
        {
            // The room is drawn first so the hero appears over it.
            auctionworld.DrawAuctionWorld();
            Hiro.DrawCharacterController();
        }
    }
}
