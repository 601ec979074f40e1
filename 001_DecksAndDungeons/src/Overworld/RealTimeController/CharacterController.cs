/*
 * Controls the player's hero in the overworld and in interiors. The constructor picks a spawn
 * position and facing in order: the front door first, then the edge point the player came through,
 * then the interior or gate, then the intro dungeons, with each later step overwriting the earlier
 * one. Each frame, UpdateCharacterController runs a chain of early exits: the monster pen mode, a
 * pending thought bubble, teleport completion, a cutscene, a pause, and the stand-up animation.
 * Only after those does it move the hero by stick × delta × speed, resolve collision for the level
 * type, and advance the walk animation by how far the hero actually moved. A static text and flag
 * let other code queue a thought bubble; the next update turns it into a HeroTalker, and all
 * movement waits until that bubble is confirmed. DrawCharacterController draws the teleport
 * effect, then the sprite unless it is hidden, then any bubble.
 */
using System;
using System.Collections.Generic;
using Assets.Code.GalvoVio.Collision;
using DecksAndDungeons.BarretsHouse.RealTime;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.Home_Collection.RealTime;
using DecksAndDungeons.Overworld.RealTimeController.CustomCollision;
using DecksAndDungeons.Overworld.RealTimeController.TownPeople.GameStart;
using DecksAndDungeons.TowerIntro.RealTime;
using DecksAndDungeons.TowerIntro.Teleport.GridOfRidiculousDeath.SinglePlayer.PlayerAvatar;
using Microsoft.Xna.Framework;
using GalvoVio;
using Buttons = GalvoVio.Buttons;

namespace DecksAndDungeons.Overworld.RealTimeController
{
    class CharacterController : AnimatedGameObject
    {
        /// <summary>
        /// Set when a teleport-in finishes. The intro only acts on a finished teleport-out once
        /// this is true, so a teleport-out alone does not start the next scene.
        /// </summary>
        private bool HasTeleportedIn;
        /// <summary>
        /// Public because RealTimeController reads it to require facing Up at doors and to push the
        /// interaction point 28 units ahead.
        /// </summary>
        public Buttons.DirectionPressed FacingThisWay;
        /// <summary>
        /// World units per second at full stick deflection; it is reset to 150 on every walking
        /// update.
        /// </summary>
        private float Speed;
        /// <summary>
        /// Carries the moved position into the level's collision check; vLocation is read back from
        /// it afterwards, so the check decides where the hero ends up.
        /// </summary>
        private S_SimpleCollider Thischaractercolliser;
        /// <summary>
        /// True while a walk sprite is showing. SetDriectionStatic only swaps to the standing frame
        /// when this is set, and a false value makes the next input rebuild the walk animation even
        /// if the facing hasn't changed.
        /// </summary>
        private bool WasMoving;
        /// <summary>
        /// Non-null while a teleport effect plays; BeginTeleportIn and BeginTeleportOut replace it,
        /// and it is cleared when the intro teleport completes.
        /// </summary>
        private HeroTeleportAnimation heroteleporter;
        /// <summary>
        /// Selects which level collision set the update applies; unlisted types get no collision.
        /// </summary>
        public LevelCollisionType CheckAgainstThis;
        private bool BlockDraw;
        /// <summary>
        /// Seconds counted down before a cutscene animation starts; SetpBackFroMmonolith and
        /// FallOver set it to 1.
        /// </summary>
        private float AnimationDelay;

        /// <summary>
        /// Tells teleport completion whether the hero has just arrived or is leaving.
        /// </summary>
        private TeleportStatus teleportStatus;

        /// <summary>
        /// Seconds the update holds before the stand-up animation is allowed to play;
        /// Intro_DoStandUp sets 2.
        /// </summary>
        private float PauseUpdate;
        /// <summary>
        /// While true, the update only advances the animation. It is cleared when base
        /// UpdateAnimation returns true.
        /// </summary>
        private bool BlockWalkUntilAnimComplete;
        /// <summary>
        /// The active thought bubble; only UpdateCharacterController creates and clears it.
        /// </summary>
        public HeroTalker herotalker;


        /// <summary>
        /// Static so TryAndStartThoughtBubble can queue text without a hero instance; it is read
        /// when the talker is built.
        /// </summary>
        static string SAYTHIS;
        /// <summary>
        /// Stays true from queueing until the bubble reports it is done; while true, the hero
        /// cannot move.
        /// </summary>
        internal static bool SaySomething;

        //cutscene stuff
        bool DisabledForCutScene;

        /// <summary>
        /// The collider is built only after every position override has run, so it starts at the
        /// final spawn point.
        /// </summary>
        public CharacterController(LevelCollisionType _LevelCollision)
        {
            this.CheckAgainstThis = _LevelCollision;
            this.Speed = 150;
            this.DrawRect = new Rectangle(869, 985, 32, 39);
            this.DrawOrigin = new Vector2(this.DrawRect.Width / 2, this.DrawRect.Height - 4);
            // Default spawn at the front door tile, shifted right by half a tile.
            this.vLocation = TileMath.GetTileToWorldSpace(PlayerDir.HomeLayout.FrontDoorLocation);
            this.vLocation.X += TileMath.HalfTileSize;

            this.FacingThisWay = Buttons.DirectionPressed.Down;
            // CameFromHere is static state left by the exit the player used; a point not listed
            // here keeps the front door spawn.
            switch(Collision.EdgeCollisions.CameFromHere)
            {
                default:break;

                case Collision.InteractionPoint.EntryToAuctionHouse:
                    this.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(9, 8));
                    this.vLocation.X += TileMath.HalfTileSize;
                    break;

                case Collision.InteractionPoint.EntryToBarretsHouse:
                    this.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(5, 8));
                    this.vLocation.X += TileMath.HalfTileSize;
                    break;

                // Unlike the other tower cases, this one adds no half-tile shift, and the hero
                // faces left.
                case Collision.InteractionPoint.ExitTower1BackToTown:
                    this.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(35, 12));
                    this.FacingThisWay = Buttons.DirectionPressed.Left;
                    break;

                // The tower exits shift down half a tile, scaled by the screen ratio's Y
                // multiplier.
                case Collision.InteractionPoint.ExitToTower1:
                    this.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(34, 12));
                    this.vLocation.Y += TileMath.HalfTileSize * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    this.FacingThisWay = Buttons.DirectionPressed.Up;
                    break;

                case Collision.InteractionPoint.ExitToTower2:
                    this.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(1, 17));
                    this.vLocation.Y += TileMath.HalfTileSize * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    this.FacingThisWay = Buttons.DirectionPressed.Right;
                    break;

                case Collision.InteractionPoint.ExitToTower3:
                    this.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(1, 39));
                    this.vLocation.Y += TileMath.HalfTileSize * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    this.FacingThisWay = Buttons.DirectionPressed.Right;
                    break;
                case Collision.InteractionPoint.ExitToTower4:
                    this.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(35, 31));
                    this.vLocation.Y += TileMath.HalfTileSize * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    this.FacingThisWay = Buttons.DirectionPressed.Left;
                    break;
            }



            // Interiors ignore the edge point and use a fixed spot; the Y values are scaled by the
            // screen ratio multiplier.
            if (_LevelCollision == LevelCollisionType.House ||
                _LevelCollision == LevelCollisionType.AuctionHouse ||
                _LevelCollision == LevelCollisionType.BarretsHouse)
            {
                this.FacingThisWay = Buttons.DirectionPressed.Up;
                this.vLocation = new Vector2(96, 176 * Galvovio.ScreenRatioUpwardsMultiplier.Y);


                // Until the tutorial is complete, the hero spawns higher and faces down. If the
                // intro tower eruption is already done, the tutorial is marked complete here, so
                // only later constructions use the normal spawn.
                if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PC_TutorialComplete])
                {
                    if(PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PC_IntroTowerEruption])
                    {
                        PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PC_TutorialComplete] = true;
                    }
                    this.FacingThisWay = Buttons.DirectionPressed.Down;
                    this.vLocation = new Vector2(96, (96 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
                }
            }
            else if (_LevelCollision == LevelCollisionType.TowerGate)
            {
                this.FacingThisWay = Buttons.DirectionPressed.Up;
                this.vLocation = new Vector2(353, 447 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            }

            // The intro dungeons hide the sprite, place the hero on tile (11, 9) and start a
            // teleport-in after a 2 second delay. Only IntroToOldMan also sets up the stand-up
            // animation.
            if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan || GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan_ExitGame)
            {
                this.BlockDraw = true;
                this.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(11, 9));

                if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan)
                {
                    this.Intro_DoStandUp();
                }

                this.BeginTeleportIn(2);
            }

            this.Thischaractercolliser = new S_SimpleCollider(vLocation, 10);

            // Forced true so the SetDriectionStatic call below actually applies the standing frame
            // and origin, since that method does nothing when WasMoving is false.
            this.WasMoving = true;


            // Skipped when the stand-up was set up, so the standing sprite doesn't overwrite it.
            if (!this.BlockWalkUntilAnimComplete)
            {
                this.SetDriectionStatic();
                this.SetUpSimpleAnimation(1, 5, 1);
            }
        }

        /// <summary>
        /// Only stores the text; the bubble appears on the hero's next update. A second call before
        /// the bubble is confirmed changes SAYTHIS, but an existing talker keeps showing its old
        /// text.
        /// </summary>
        internal static void TryAndStartThoughtBubble(string _SAYTHIS)
        {
            CharacterController.SAYTHIS = _SAYTHIS;
            CharacterController.SaySomething = true;
        }

        /// <summary>
        /// Shows a single still frame with animation off and drops the hero 64 units, scaled by the
        /// screen ratio.
        /// </summary>
        public void Intro_FallFromLightning()
        {
            this.DrawRect = new Rectangle(1343, 418, 32, 40);
            IsAnimating = false;

            this.DrawOrigin.X = this.DrawRect.Width / 2;
            this.vLocation.Y += 64 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
        }

        /// <summary>
        /// Sets up a 6-frame one-shot at 0.3 s per frame, but leaves it off: teleport-in completion
        /// turns IsAnimating on. The update then waits out the 2 s pause before playing it, and
        /// walking stays blocked until it finishes.
        /// </summary>
        public void Intro_DoStandUp()
        {     
            this.DrawRect = new Rectangle(1343, 418, 32, 40);
            SetUpSimpleAnimation(6, 0.3f, 1);
            IsAnimating = false;
            this.SetDrawOriginToCentre();

            this.PauseUpdate = 2.0f;
            this.BlockWalkUntilAnimComplete = true;
            base.PlayOnlyOnce = true;
        }

        /// <summary>
        /// Switches to cutscene mode; from here the update only advances this 6-frame one-shot
        /// animation.
        /// </summary>
        public void StartWalkingToObelisk()
        {
            this.DisabledForCutScene = true;
            this.DrawOrigin = new Vector2(45, 45);
            this.DrawRect = new Rectangle(1354, 1186, 59, 57);

            this.SetUpSimpleAnimation(6, 0.1f, 1);
            this.PlayOnlyOnce = true;
        }

        /// <summary>
        /// Restarts at frame 0 with a 1 second wait before the cutscene animation plays.
        /// </summary>
        public void SetpBackFroMmonolith()
        {
            this.Frame = 0;
            this.AnimationDelay = 1;

            this.DisabledForCutScene = true;
            this.DrawOrigin = new Vector2(45, 45);
            this.DrawRect = new Rectangle(1714, 1186, 59, 57);

            this.SetUpSimpleAnimation(4, 0.1f, 1);
            this.PlayOnlyOnce = true;
            this.SetUpSimpleAnimation(4, 0.2f, 1);
        }

        /// <summary>
        /// Same cutscene pattern as SetpBackFroMmonolith: frame 0, a 1 second wait, then a one-shot
        /// animation.
        /// </summary>
        public void FallOver()
        {
            this.Frame = 0;
            this.AnimationDelay = 1;

            this.DisabledForCutScene = true;
            this.DrawOrigin = new Vector2(45, 45);
            this.DrawRect = new Rectangle(1564, 1300, 32, 47);

            this.SetUpSimpleAnimation(3, 0.1f, 1);
            this.PlayOnlyOnce = true;
            this.SetUpSimpleAnimation(4, 5f, 1);
        }

        /// <summary>
        /// Leaves with no delay; finishing it is what moves the intro on to the next scene.
        /// </summary>
        public void BeginTeleportOut()
        {
            this.heroteleporter = new HeroTeleportAnimation(true, 0);
            this.teleportStatus = TeleportStatus.TeleportOut;
        }

        /// <summary>
        /// Delay is handed to the teleport animation before the arrival effect plays.
        /// </summary>
        public void BeginTeleportIn(float Delay)
        {
            this.heroteleporter = new HeroTeleportAnimation(false, Delay);
            this.teleportStatus = TeleportStatus.TeleportIn;
        }

        /// <summary>
        /// The order of the early exits matters: a bubble freezes everything after it, teleport
        /// completion is still processed during cutscenes, and the pause and stand-up blocks run
        /// before any input is read.
        /// </summary>
        public void UpdateCharacterController(ControlMap controlmap, float DeltaTime, Player player)
        {
            // In this mode the hero is completely frozen: no bubble, teleport, animation or
            // movement.
            if(OverworldManager.overworldmode == (OverworldMode.SwitchTreeToMonsterPen))
            {
                return;
            }

            // The talker is created lazily the first update after text is queued, with the single
            // queued line.
            if (CharacterController.SaySomething && this.herotalker == null)
            {
                List<string> SAYTHIS = new List<string>();
                SAYTHIS.Add(CharacterController.SAYTHIS);
                this.herotalker = new HeroTalker(SAYTHIS, "");
            }
            

            if (CharacterController.SaySomething)
            {
                // Once the bubble finishes, the Confirm press is cleared in the player's input so
                // the same press isn't acted on again this frame.
                if(this.herotalker.UpdateHeroTalker(DeltaTime, controlmap.PressedConfirm))
                {
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.4f, 1.0f, 0);

                    CharacterController.SaySomething = false;
                    this.herotalker = null;
                    player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm] = false;
                }
                else
                {
                    // Still showing, so the rest of the update waits.
                    return;
                }
            }

            if (heroteleporter != null)
            {
                if (heroteleporter.UpdateHeroTeleportAnimation(DeltaTime))
                {
                    #region CUTSCENE TIMERS
                    // The check on fTargetAlpha stops the fade and state change from being
                    // requested again on every frame after the teleport finishes.
                    if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.TowerIntoSkyIntro)
                    {
                        if (Game1.screenfade.fTargetAlpha != 1.0f)
                        {
                            Game1.screenfade.BeginFade(true);
                            Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);
                            GameFlags.NextDungeon = DungeonTiles.DungeonName.IntroToOldMan;
                        }
                    }
                    else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan ||
                      GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan_ExitGame)
                    {
                        //if we've completed the teleport out - go onto hometown
                        if (this.heroteleporter.FrameIncrem < 0)
                        {
                            this.heroteleporter = null;
                            this.BlockDraw = false;
                        }

                        //if we've just arrived, make him stand up
                        if (this.teleportStatus == TeleportStatus.TeleportIn)
                        {
                            base.IsAnimating = true;
                            this.HasTeleportedIn = true;
                        }
                        else if (this.heroteleporter.FrameIncrem > 0 && this.HasTeleportedIn && this.teleportStatus == TeleportStatus.TeleportOut)
                        {
                            // IntroToOldMan goes straight into the first tower's gameplay. The
                            // exit variant returns to the overworld, placed as if the player came
                            // out of the Tower 1 exit.
                            if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan)
                            {
                                if(Game1.GetNextGameState() != GAMESTATE.GamePlaySetUp)
                                {
                                    GameFlags.NextDungeon = DungeonTiles.DungeonName._01_TheImpossibleTower;
                                    Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                                    Game1.screenfade.BeginFade(true);
                                }

                            }
                            else
                            {
                                if (Game1.GetNextGameState() != GAMESTATE.OverWorldSetUp)
                                {
                                    Collision.EdgeCollisions.CameFromHere = Collision.InteractionPoint.ExitToTower1;
                                    GameFlags.NextDungeon = DungeonTiles.DungeonName._01_TheImpossibleTower;
                                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                                    Game1.screenfade.BeginFade(true);
                                }

                            }
                        }
                    }
                    #endregion
                }
            }

            #region Cutscene
            // Cutscene mode waits out AnimationDelay, then only animates; walking and collision
            // never run.
            if (this.DisabledForCutScene)
            {
                if (this.AnimationDelay > 0)
                {
                    this.AnimationDelay -= DeltaTime;
                    return;
                }
                base.UpdateAnimation(DeltaTime);
                return;
            }
            #endregion

            if (this.PauseUpdate > 0)
            {
                this.PauseUpdate -= DeltaTime;
                return;
            }

            // When the one-shot finishes, WasMoving is cleared so the next stick input sets up the
            // walk animation.
            if(this.BlockWalkUntilAnimComplete)
            {
                if (base.UpdateAnimation(DeltaTime))
                {
                    this.BlockWalkUntilAnimComplete = false;
                    this.WasMoving = false;
                }
                return;
            }

            this.Speed = 150;

            //Movement
            Vector2 PreviousPosition = this.vLocation;

            // During the tower intro, input is zeroed until the fade has fully cleared.
            if(this.BlockWalkUntilAnimComplete || Game1.gamestate == GAMESTATE.TowerIntro && Game1.screenfade.fAlpha != 0)
            {
                controlmap.MovementVector = Vector2.Zero;
            }

            // Facing follows the dominant axis, and a tie goes to vertical. For example, (0.5,
            // -0.5) gives Up, since |X| is not greater than |Y| and Y is negative. Positive Y is
            // Down because RealTimeController flips the stick's Y.
            if (controlmap.MovementVector != Vector2.Zero)
            {
                Buttons.DirectionPressed facingthisway = Buttons.DirectionPressed.None;

                //LEFT
                if (Math.Abs(controlmap.MovementVector.X) > Math.Abs(controlmap.MovementVector.Y))
                {
                    if (controlmap.MovementVector.X > 0)
                    {
                        facingthisway = Buttons.DirectionPressed.Right;
                    }
                    else
                    {
                        facingthisway = Buttons.DirectionPressed.Left;
                    }
                }
                else
                {
                    if (controlmap.MovementVector.Y > 0)
                    {
                        facingthisway = Buttons.DirectionPressed.Down;
                    }
                    else
                    {
                        facingthisway = Buttons.DirectionPressed.Up;
                    }
                }
                // The walk animation is rebuilt only when the direction changes or the hero starts
                // moving from standing, so the cycle isn't restarted every frame.
                if (facingthisway != this.FacingThisWay || !this.WasMoving)
                {
                    this.WasMoving = true;
                    this.FacingThisWay = facingthisway;
                    this.SetNewDirection();
                }
            }
            else
            {
                // With no input, the standing frame is applied once per stop, because
                // SetDriectionStatic clears WasMoving.
                this.SetDriectionStatic();
            }

            Vector2 OldLocation = this.vLocation;
            // For example, stick (1, 0) at a delta of 0.016 and speed 150 moves the hero 2.4 units
            // right before collision.
            this.vLocation += (controlmap.MovementVector * DeltaTime * Speed);


            this.Thischaractercolliser.Location = this.vLocation;

            switch (this.CheckAgainstThis)
            {
                default: break;
                case LevelCollisionType.Overworld:
                    #region OVERWORLD COLLISION
                    // The overworld runs two checks in sequence; the custom check sees the
                    // position after the general one has adjusted it.
                    CollisionSet.CheckAgentAgainstCollision(this.Thischaractercolliser, PreviousPosition);
                    OverWorldCustomCollision.CheckAgentAgainstCollision(Thischaractercolliser, OldLocation);
                    #endregion
                    break;

                case LevelCollisionType.House:
                    HouseCollision.CheckAgentAgainstCollision(this.Thischaractercolliser, PreviousPosition);
                    break;

                case LevelCollisionType.AuctionHouse:
                    AuctionHouse.RealTime.AuctionHouseCollision.CheckAgentAgainstCollision(this.Thischaractercolliser, PreviousPosition);
                    break;

                case LevelCollisionType.TowerGate:
                    TowerEntryCollision.CheckAgentAgainstCollision(this.Thischaractercolliser, PreviousPosition);
                    break;

                case LevelCollisionType.BarretsHouse:
                    BarretsHouse.RealTime.BarretCollision.CheckAgentAgainstCollision(this.Thischaractercolliser, PreviousPosition);
                    break;
            }

            this.vLocation = this.Thischaractercolliser.Location;

            // This is the squared distance actually kept after collision, so pushing into a wall
            // that cancels the step stops the animation. For example, a 2.4 unit step gives 5.76,
            // and the animation advances by 0.016 × 5.76 × 0.4 ≈ 0.037.
            float walked = Math.Abs((OldLocation - this.vLocation).LengthSquared());

            if (walked != 0)
            {
                int PreviosWalk = this.Frame;
                base.UpdateAnimation(DeltaTime * walked * 0.4f);
                
                // A footstep plays only when the frame changes onto 1 or 3, not while a frame is
                // held.
                if(this.Frame != PreviosWalk)
                {
                    if(this.Frame == 1  || this.Frame == 3)//foot start of animation, and 4th frame in a 0 index system is when the second foot hits
                    {
                        DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.Footstep, 0, 1.0f, 0);
                    }    
                }
            }
        }

        /// <summary>
        /// Swaps to the standing frame for the facing and recentres the origin, raised by 8. A None
        /// facing keeps the current rectangle. It only acts once per stop because it clears
        /// WasMoving.
        /// </summary>
        private void SetDriectionStatic()
        {
            if (this.WasMoving)
            {
                switch (this.FacingThisWay)
                {
                    default: break;
                    case Buttons.DirectionPressed.Up:
                        this.DrawRect = new Rectangle(1211, 1025, 32, 38);
                        break;
                    case Buttons.DirectionPressed.Right:
                        this.DrawRect = new Rectangle(1223, 1171, 32, 39);
                        break;
                    case Buttons.DirectionPressed.Down:
                        this.DrawRect = new Rectangle(1211, 1064, 32, 37);
                        break;
                    case Buttons.DirectionPressed.Left:
                        this.DrawRect = new Rectangle(1893, 1361, 32, 39);
                        break;
                }
                this.WasMoving = false;
                this.SetDrawOriginToPoint(DrawOriginPosition.Centre);
                this.DrawOrigin.Y -= 8;
            }

        }

        /// <summary>
        /// DirectionPressed includes the type 'none' tat we don't use here
        /// </summary>
        private void SetNewDirection()
        {
            switch (this.FacingThisWay)
            {
                // Animations based on Direction pressed             - last one is now doing Empty equivilant-  
                // Up = 0,  Right = 1,  Down = 2,  Left = 3,    Doesn't Move =      4
                default: break;
                case Buttons.DirectionPressed.Up:
                    this.DrawRect = new Rectangle(1541, 1025, 32, 38);
                    break;
                case Buttons.DirectionPressed.Right:
                    this.DrawRect = new Rectangle(1223, 1171, 32, 39);
                    break;
                case Buttons.DirectionPressed.Down:
                    this.DrawRect = new Rectangle(1211, 1064, 32, 37);
                    break;
                case Buttons.DirectionPressed.Left:
                    this.DrawRect = new Rectangle(1893, 1361, 32, 39);
                    break;
            }
            this.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            this.DrawOrigin.Y -= 8;

            //hack for animation reciving input out the gate
            this.SetUpSimpleAnimation(4, 0.2f, 1);
        }

        public Vector2 GetLocation()
        {
            return this.vLocation;
        }

        /// <summary>
        /// The teleport effect is drawn at the hero's position first and can hide the sprite while
        /// it plays. The bubble is drawn last so it sits over the hero.
        /// </summary>
        public void DrawCharacterController()
        {
            if (this.heroteleporter != null)
            {
                this.heroteleporter.DrawHeroTeleportAnimation(this.vLocation);

                if (this.heroteleporter.BlockCharacterDraw())
                {
                    return;
                }
            }

            if(this.BlockDraw)
            {
                return;
            }
            this.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors);

            if (this.herotalker != null)
            {
                this.herotalker.DrawHeroTalker(this.vLocation, scale);
            }
        }
    }
}
