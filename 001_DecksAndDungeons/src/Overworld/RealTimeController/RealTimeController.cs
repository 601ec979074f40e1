/*
 * Runs the town overworld each frame. It owns the hero, a control map and one of two townsfolk
 * sets chosen by tutorial state. Update toggles the pen builder, updates the townsfolk and turns
 * stick input into the control map. Only when the screen fade is fully clear does it update the
 * hero and check the interaction point he stands on, scheduling a scene change with a fade. It
 * then publishes the hero's position pushed 28 units ahead in his facing, and updates the pen
 * builder if it is open.
 */
using DecksAndDungeons.Home_Collection.RealTime;
using Microsoft.Xna.Framework;
using GalvoVio;
using Buttons = GalvoVio.Buttons;

namespace DecksAndDungeons.Overworld.RealTimeController
{
    class RealTimeController
    {
        /// <summary>
        /// Static so other code can reach the hero; it is replaced each time this controller is
        /// constructed.
        /// </summary>
        internal static CharacterController Hiro;
        ControlMap playercontrolmap;
        /// <summary>
        /// The point 28 units ahead of the hero, with Y scaled by the screen ratio, recomputed at
        /// the end of every update.
        /// </summary>
        internal static Vector2 HeroLocation_PlusDirectionOffset;

        /// <summary>
        /// Non-null while the builder is open; Toggle opens or closes it and Back closes it.
        /// </summary>
        internal static BuildPen.ArcadePenBuilder arcadepenBuilder;

        /// <summary>
        /// Only one of these is created, chosen by tutorial state; a non-null townsfolk also
        /// changes what Barret's house entry does.
        /// </summary>
        TownsFolk townsfolk;
        TownsFolk townsfolk_TEMPBLOCKEXIT;

        public RealTimeController()
        {
            // Runs before the hero is built, and the hero's constructor reads
            // Collision.EdgeCollisions.CameFromHere to choose its spawn.
            Collision.EdgeCollisions.SetUpEdgeCollision();
            RealTimeController.Hiro = new CharacterController(LevelCollisionType.Overworld);

            this.playercontrolmap = new ControlMap();

            if (PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PC_TutorialComplete] == false)
            {
                this.townsfolk = new TownsFolk(false);
            }
            else
            {
                this.townsfolk_TEMPBLOCKEXIT = new TownsFolk(true);
            }
        }

        public void UpdateRealTimeController(Player player, float DeltaTime)
        {
            if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Toggle])
            {
                if (RealTimeController.arcadepenBuilder == null)
                {
                    RealTimeController.arcadepenBuilder = new BuildPen.ArcadePenBuilder(player);
                }
                else
                {
                    RealTimeController.arcadepenBuilder = null;
                }

            }

            if(this.townsfolk != null)
            {
                this.townsfolk.UpdateTownsFolk(DeltaTime, Hiro, player);
            }
            else
            {
                this.townsfolk_TEMPBLOCKEXIT.UpdateTownsFolk(DeltaTime, Hiro, player);
            }

            // The stick's Y is flipped so that pushing up gives negative Y, which
            // CharacterController treats as Up.
            this.playercontrolmap.MovementVector = player.inputmap.MovementStick;
            this.playercontrolmap.MovementVector.Y *= -1.0f;
            // Back counts as confirm too, so either button dismisses a thought bubble.
            this.playercontrolmap.PressedConfirm = player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm] || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Back];

            // While any fade is showing, the hero stands still and no exit is detected.
            if (Game1.screenfade.fAlpha == 0)
            {
                Hiro.UpdateCharacterController(this.playercontrolmap, DeltaTime, player);

                Collision.InteractionPoint PlayerIsHere = Collision.EdgeCollisions.GetInterActionPoint(Hiro.vLocation);

                switch (PlayerIsHere)
                {
                    // Tower exits fire just by standing on the point, with no facing needed: they
                    // pick the dungeon, request the tower intro, flag rogue data and fade out.
                    case Collision.InteractionPoint.ExitToTower1:

                        GameFlags.SelectedDungeon = DungeonTiles.DungeonName._01_TheImpossibleTower;
                        Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);

                        player.livestats.MakeRogueData = true;

                        Game1.screenfade.BeginFade(true);

                        break;

                    case Collision.InteractionPoint.ExitToTower2:

                        GameFlags.SelectedDungeon = DungeonTiles.DungeonName._02_TheUnderGarden;
                        Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);

                        player.livestats.MakeRogueData = true;

                        Game1.screenfade.BeginFade(true);

                        break;

                    case Collision.InteractionPoint.ExitToTower3:

                        GameFlags.SelectedDungeon = DungeonTiles.DungeonName._03_TheFrozenCollapse;
                        Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);

                        player.livestats.MakeRogueData = true;
                        Game1.screenfade.BeginFade(true);
                        break;

                    case Collision.InteractionPoint.ExitToTower4:

                        GameFlags.SelectedDungeon = DungeonTiles.DungeonName._04_AridTower;
                        Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);

                        player.livestats.MakeRogueData = true;
                        Game1.screenfade.BeginFade(true);
                        break;

                    case Collision.InteractionPoint.EntryToHouse:

                        // Doors only open when the hero faces Up, so walking past sideways or down
                        // doesn't enter.
                        if (Hiro.FacingThisWay != Buttons.DirectionPressed.Up)
                        {
                            break;
                        }

                        Game1.SetNextGameState(GAMESTATE.HomeHouseSetUp);
                        Game1.screenfade.BeginFade(true);
                        break;

                    case Collision.InteractionPoint.EntryToAuctionHouse:

                        if (Hiro.FacingThisWay != Buttons.DirectionPressed.Up)
                        {
                            break;
                        }

                        Game1.SetNextGameState(GAMESTATE.AuctionHouseSetUp);
                        Game1.screenfade.BeginFade(true);
                        break;

                    case Collision.InteractionPoint.EntryToBarretsHouse:

                        // During the tutorial, pushing the raw stick up only tells the townsfolk
                        // about the attempt, and there is no scene change.
                        if(this.townsfolk != null)
                        {
                            if (player.inputmap.MovementStick.Y > 0)
                            {
                                this.townsfolk.TriedToEnterBarretsHouse(Hiro);
                            }
                        }
                        else
                        {
                            if (Hiro.FacingThisWay != Buttons.DirectionPressed.Up)
                            {
                                break;
                            }

                            Game1.SetNextGameState(GAMESTATE.BarretsHouseSetUp);
                            Game1.screenfade.BeginFade(true);
                        }
                        
                        break;
                }
            }

            RealTimeController.HeroLocation_PlusDirectionOffset = Hiro.vLocation;


            // A None facing leaves the point on the hero himself.
            switch (Hiro.FacingThisWay)
            {
                default: break;
                case Buttons.DirectionPressed.Down:
                    RealTimeController.HeroLocation_PlusDirectionOffset.Y += 28 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    break;

                case Buttons.DirectionPressed.Up:
                    RealTimeController.HeroLocation_PlusDirectionOffset.Y -= 28 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    break;

                case Buttons.DirectionPressed.Right:
                    RealTimeController.HeroLocation_PlusDirectionOffset.X += 28;
                    break;

                case Buttons.DirectionPressed.Left:
                    RealTimeController.HeroLocation_PlusDirectionOffset.X -= 28;
                    break;
            }

            if (RealTimeController.arcadepenBuilder != null)
            {
                // Back closes the builder and returns before its update runs.
                if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Back])
                {
                    RealTimeController.arcadepenBuilder = null;
                    return;
                }
                RealTimeController.arcadepenBuilder.UpdateArcadePenBuilder(DeltaTime, player);

            }
        }

        public Vector2 GetLocation()
        {
            return Hiro.GetLocation();
        }

        public float GetY()
        {
            return Hiro.vLocation.Y;
        }

        /// <summary>
        /// Only the tutorial townsfolk set is drawn here.
        /// </summary>
        public void DrawRealTimeController()
        {
            Hiro.DrawCharacterController();

            if(this.townsfolk != null)
            {
                this.townsfolk.DrawTownsFolk();
            }
        }

        /// <summary>
        /// The pen builder is drawn in a later pass, after the hero and townsfolk.
        /// </summary>
        public void PostDrawRealTimeController()
        {

            if (RealTimeController.arcadepenBuilder != null)
            {
                RealTimeController.arcadepenBuilder.DrawArcadePenBuilder();
            }
        }
    }
}
