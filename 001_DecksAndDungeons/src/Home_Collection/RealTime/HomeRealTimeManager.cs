/*
 * Runs the free-roam part of the home scene. HomeRealTimeManager moves the static character
 * controller Hiro from the stick and raises the CanReadBook and CanOpenBasement flags for position
 * zones. It starts the exit to the overworld when Hiro faces down at the exit interaction point.
 * On the first visit, marked by tutorial slot 25, a StormManager takes over both update and draw
 * until it ends the scene. HouseCollision lazily builds a fixed set of box colliders for the house
 * and checks an agent against them.
 */
using DecksAndDungeons.Overworld.RealTimeController;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld.RealTimeController.Collision;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Home_Collection.Storm;
using GalvoVio;

namespace DecksAndDungeons.Home_Collection.RealTime
{
    class HomeRealTimeManager
    {
        /// <summary>
        /// The field is static, so every HomeRealTimeManager shares one controller, and each new
        /// manager replaces it.
        /// </summary>
        static CharacterController Hiro;
        ControlMap playercontrolmap;
        public Home_Collection.Storm.StormManager stormmanager;
        public bool CanReadBook;
        public bool CanOpenBasement;
        public HomeRealTimeManager()
        {
            CanOpenBasement = false;
            CanReadBook = false;
            Hiro = new CharacterController(LevelCollisionType.House);
            // Tutorial slot 25 is marked complete as soon as the storm is created, so later
            // managers skip the storm while that flag stays set.
            if(!PlayerDir.PStats.TutorialsComplete[25])
            {
                stormmanager = new StormManager();
                PlayerDir.PStats.TutorialsComplete[25]=true;
            }
            playercontrolmap = new ControlMap();
        }

        public bool AllowSleepZ()
        {
            // With no storm this always allows it. During a storm it returns true only until the
            // ghost leaves.
            if (stormmanager == null)
                return true;

            return stormmanager.AllowSleepZ();
        }

        public void UpdateHomeRealTimeManager(Player player, float DeltaTime, AuctionHouse.AuctionWorld auctionworld)
        {
            // Both flags are cleared every call, so they are true only on frames where their zone
            // test passes. They stay false outside the HomeHouse state and while the storm runs.
            CanOpenBasement = false;
            CanReadBook = false;

            if (Game1.gamestate == GAMESTATE.HomeHouse)
            {
                if (stormmanager != null)
                {
                    // While a storm exists it owns the whole update, so Hiro neither moves nor
                    // triggers any zone.
                    stormmanager.UpdateStormManager(DeltaTime,auctionworld);
                    return;
                }
                playercontrolmap.MovementVector = player.inputmap.MovementStick;
                // The stick's Y is negated, so the controller receives it with the opposite
                // vertical sign.
                playercontrolmap.MovementVector.Y *= -1;


                // Movement and zone checks run only while the screen fade's alpha is exactly 0, so
                // Hiro is frozen during any fade.
                if (Game1.screenfade.fAlpha == 0)
                {
                    
                    Hiro.UpdateCharacterController(playercontrolmap, DeltaTime, player);
                    // The book zone needs X > 155, Y < 90 and Hiro facing up. The basement zone
                    // needs only X > 150 and Y > 140 scaled by ScreenRatioUpwardsMultiplier.Y,
                    // with any facing.
                    if (Hiro.vLocation.X > 155f && Hiro.vLocation.Y < 90f &&
                        Hiro.FacingThisWay == GalvoVio.Buttons.DirectionPressed.Up)
                    {
                        CanReadBook = true;
                    }
                    if (Hiro.vLocation.X > 150f && Hiro.vLocation.Y > (140f * Galvovio.ScreenRatioUpwardsMultiplier.Y))
                    {
                        CanOpenBasement = true;
                    }

                    InteractionPoint intpoint = EdgeCollisions.GetInterActionPointHouse(Hiro.vLocation);
                    // Leaving needs both the exit interaction point and a downward facing. It
                    // queues OverWorldSetUp, flips premium night when that flag is on, and starts
                    // the fade.
                    if (intpoint == InteractionPoint.ExitBuilding&&Hiro.FacingThisWay== GalvoVio.Buttons.DirectionPressed.Down)
                    {
                        Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                        if (GameFlags.IsPremiumNight) { GameFlags.FlipPremiumNight = true; }
                        Game1.screenfade.BeginFade(true);
                    }
                    
                }
            }
        }

        public void DrawHomeRealTimeManager(AuctionHouse.AuctionWorld auctionworld)
        {

            // The storm replaces Hiro's drawing as well as his update.
            if(stormmanager!=null)
            {
                stormmanager.DrawStormManager(auctionworld);
                return;
            }
            Hiro.DrawCharacterController();
        }
    }

    /// <summary>
    /// Static house collision holding nine fixed boxes. The first four are 32-unit-thick strips
    /// along the left, right, top and bottom, and the last five are smaller boxes inside. Every Y
    /// position is scaled by ScreenRatioUpwardsMultiplier.Y, but the widths and heights are not.
    /// </summary>
    class HouseCollision
    {
        static LevelEntities levelentities;
        internal static void CheckAgentAgainstCollision(Assets.Code.GalvoVio.Collision.S_SimpleCollider collider,
            Vector2 StartLocation)
        {
            // The colliders are built on the first check and then reused, so the screen-ratio
            // value read at that moment fixes their positions for the rest of the run.
            if (levelentities == null)
            {
                levelentities = new LevelEntities();
                levelentities.AddItem(new Assets.Code.GalvoVio.Collision.S_SimpleCollider(new Vector2(-16, 100 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 200, null, new Quaternion()));
                levelentities.AddItem(new Assets.Code.GalvoVio.Collision.S_SimpleCollider(new Vector2(240, 100 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 200, null, new Quaternion()));
                levelentities.AddItem(new Assets.Code.GalvoVio.Collision.S_SimpleCollider(new Vector2(120, 0), 200, 32, null, new Quaternion()));
                levelentities.AddItem(new Assets.Code.GalvoVio.Collision.S_SimpleCollider(new Vector2(120, (256 - 32) * Galvovio.ScreenRatioUpwardsMultiplier.Y), 200, 32, null, new Quaternion()));

                levelentities.AddItem(new Assets.Code.GalvoVio.Collision.S_SimpleCollider(new Vector2(45, 75 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 29, 45, null, new Quaternion()));
                levelentities.AddItem(new Assets.Code.GalvoVio.Collision.S_SimpleCollider(new Vector2(96, 44 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 14, 12, null, new Quaternion()));
                levelentities.AddItem(new Assets.Code.GalvoVio.Collision.S_SimpleCollider(new Vector2(180, 44 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 12, null, new Quaternion()));
                levelentities.AddItem(new Assets.Code.GalvoVio.Collision.S_SimpleCollider(new Vector2(195, 77 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 11, null, new Quaternion()));
                levelentities.AddItem(new Assets.Code.GalvoVio.Collision.S_SimpleCollider(new Vector2(30, 180 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 14, 12, null, new Quaternion()));
            }
            levelentities.CheckAgentAgainstCollision(collider, StartLocation);
        }
        internal static void DrawHouseCollision()
        {
            // Nothing is drawn until a collision check has built the colliders.
            if (levelentities != null)
                levelentities.DrawCollision();
        }
    }
}
