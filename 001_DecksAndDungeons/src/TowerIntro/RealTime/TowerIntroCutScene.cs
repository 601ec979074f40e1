/*
 * Runs the real-time part of the tower intro. A static helper builds per-dungeon collision walls
 * and tests an agent against them. A controller moves the player character, keeps the camera
 * inside the room, and can take over input to walk the character to a fixed target point. Reaching
 * that point leads either to the obelisk walk and the monolith flash, or to the old-man teleport.
 * When the monolith update signals, an eruption manager is created; its end flags teleport the
 * character out or drop it from lightning. Walls, targets, trigger widths and camera limits all
 * depend on the selected dungeon.
 */
using Assets.Code.GalvoVio.Collision;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.Overworld.RealTimeController.Collision;
using DecksAndDungeons.TowerIntro.RealTime;
using DecksAndDungeons.TowerIntro.ToweEruption;
using DecksAndDungeons.TowerIntro.ToweEruption.Monolith;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Buttons;

namespace DecksAndDungeons.TowerIntro.RealTime
{
    class TowerEntryCollision
    {
        /// <summary>
        /// Rebuilt on every collision check and kept only so DrawTowerEntryCollision can show the
        /// latest set. It stays null until the first check.
        /// </summary>
        static LevelEntities levelentities;
        internal static void CheckAgentAgainstCollision(S_SimpleCollider collider,Vector2 StartLocation)
        {
            // Building a fresh set on each call keeps the colliders in line with the dungeon
            // selected at the moment of the check.
            levelentities = new LevelEntities();

            // Both old-man variants share one narrower room. Every other dungeon uses the wider
            // walls in the else branch.
            if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan|| GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan_ExitGame)
            {
                // vertical walls
                levelentities.AddItem(new S_SimpleCollider(new Vector2(220, 150* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 400));
                // Only Y positions are multiplied by the vertical screen-ratio factor; X positions
                // and box sizes are used as written.
                levelentities.AddItem(new S_SimpleCollider(new Vector2(480, 150* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 400));

                // horiz walls
                levelentities.AddItem(new S_SimpleCollider(new Vector2(400, 150* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 400, 20));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(400, 355* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 400, 20));

                // Crates
                levelentities.AddItem(new S_SimpleCollider(new Vector2(450, 350* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 65, new Vector2Int(0, 0)));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(395, 355* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 35, new Vector2Int(0, 0)));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(465, 290* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 35, new Vector2Int(0, 0)));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(465, 265* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 30, new Vector2Int(0, 0)));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(455, 245* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 15, new Vector2Int(0, 0)));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(455, 225* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 15, new Vector2Int(0, 0)));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(465, 170* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 35, new Vector2Int(0, 0)));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(435, 150* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 35, new Vector2Int(0, 0)));
            }
            else
            {
                // vertical walls
                levelentities.AddItem(new S_SimpleCollider(new Vector2(142, 150* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 400));
                // This room's horizontal walls sit at Y -5 and 484 before scaling, far apart
                // compared with the old-man room's 150 and 355.
                levelentities.AddItem(new S_SimpleCollider(new Vector2(560, 150* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 400));

                // horiz walls
                levelentities.AddItem(new S_SimpleCollider(new Vector2(400, -5* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 400, 20));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(400, 484* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 400, 20));

                // Comparing with 0 matches the enum's zero value, so that dungeon gets the same
                // columns as the sky intro. Any other non-old-man dungeon gets walls only.
                if (GameFlags.SelectedDungeon == 0 || GameFlags.SelectedDungeon == DungeonTiles.DungeonName.TowerIntoSkyIntro)
                {
                    // column
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(224, 160* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 16));
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(480, 200* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 8));
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(416, 296* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 8));
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(254, 230* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 8));
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(433, 424* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 8));
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(465, 335* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 10));
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(433, 170* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 16));
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(274, 350* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 16));
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(240, 283* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 10));
                    levelentities.AddItem(new S_SimpleCollider(new Vector2(210, 450* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 16));

                    // Only the top of the room differs. The non-sky case adds four small blocks,
                    // while the sky intro closes the top with a full-width bar at Y 40 and a 24 by
                    // 24 block.
                    if (GameFlags.SelectedDungeon != DungeonTiles.DungeonName.TowerIntoSkyIntro)
                    {
                        levelentities.AddItem(new S_SimpleCollider(new Vector2(480, 136* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 8));
                        levelentities.AddItem(new S_SimpleCollider(new Vector2(240, 136* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 8));
                        levelentities.AddItem(new S_SimpleCollider(new Vector2(448, 70* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 8));
                        levelentities.AddItem(new S_SimpleCollider(new Vector2(274, 90* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 16, 16));
                    }
                    else
                    {
                        levelentities.AddItem(new S_SimpleCollider(new Vector2(400, 40* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 400, 20));
                        levelentities.AddItem(new S_SimpleCollider(new Vector2(352, 125* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), 24, 24));
                    }

                }
            }

            // Collision handling itself is delegated to LevelEntities, using the caller's collider
            // and start location.
            levelentities.CheckAgentAgainstCollision(collider, StartLocation);
        }

        internal static void DrawTowerEntryCollision()
        {
            if (levelentities != null)
            {
                levelentities.DrawCollision();
            }
            
        }
    }
    class TowerIntroRealTime
    {
        GenericUI.InteractionBox.InteractionBoxManager interactionbox;
        CharacterController Hiro;
        /// <summary>
        /// Captured at construction. UpdateCamera reads it for the sky-intro limit, while the other
        /// checks read the live GameFlags.SelectedDungeon.
        /// </summary>
        public DungeonTiles.DungeonName SelectedDungeonOnCreate;

        ControlMap playercontrolmap;
        /// <summary>
        /// Once true, every update replaces the stick input with steering toward the target.
        /// Nothing in this class sets it back to false.
        /// </summary>
        bool AutoWalking = false;
        /// <summary>
        /// Widens the trigger area and moves the target row in UpdateTowerIntroRealTime. Within
        /// this class it is set only by SetForOldAdventurer.
        /// </summary>
        public bool HasOldAdventurerCutScene = false;
        public bool IsCutSceneConversation=false;

        public bool HasReactivatedText=false;
        /// <summary>
        /// Set when the auto-walk reaches its target; while it is true, DrawTowerIntroRealTime
        /// skips the character. It is cleared again on arrival only in the sky intro and during the
        /// old-man teleport.
        /// </summary>
        public bool AUTO_REALTIMEMANAGERLOCKEDUNTILEND;

        TowerEruptionManager towereruptor;

        public bool IsErupting = false;

        /// <summary>
        /// Recomputed every update. It is true only in the sky intro, when the character stands in
        /// the trigger area facing down and no eruption is running.
        /// </summary>
        bool AllowInteractionPopUp = false;

        /// <summary>
        /// Guards the one-shot steps (obelisk walk, stepping back, teleport) so each is started
        /// once, not every frame.
        /// </summary>
        IntroAnimationState introanimationstate;
        
        public MonolithRenderer monolithrenderer;

        public TowerIntroRealTime()
        {
            introanimationstate = IntroAnimationState.None;

            this.SelectedDungeonOnCreate = GameFlags.SelectedDungeon;
            IsCutSceneConversation = false;
            Hiro = new CharacterController(LevelCollisionType.TowerGate);
            playercontrolmap = new ControlMap();
            // The shrine prompt and the monolith are created only while tutorial entry 1 is
            // incomplete and the room is not an old-man room. Otherwise both stay null, and in
            // this class no eruption can start, because only the monolith creates the eruption
            // manager.
            if (!PlayerDir.PStats.TutorialsComplete[1] && GameFlags.SelectedDungeon != DungeonTiles.DungeonName.IntroToOldMan && GameFlags.SelectedDungeon != DungeonTiles.DungeonName.IntroToOldMan_ExitGame)
            {
                interactionbox = new GenericUI.InteractionBox.InteractionBoxManager("Place offering at shrine", true);
                monolithrenderer = new MonolithRenderer() ;
            }
        }

        public void TeleportawayfromOldMan(HeroBuddy herobuddy)
        {
            // The state check makes repeated calls harmless: the hero render is blocked and the
            // teleport started only on the first call.
            if (introanimationstate != IntroAnimationState.TeleportingAwayFromOldMan)
            {
                herobuddy.BlockHeroRender();
                Hiro.BeginTeleportOut();
                introanimationstate = IntroAnimationState.TeleportingAwayFromOldMan;
            }
        }

        public int GetFloorBlock()
        {
            if (towereruptor != null)
            {
                // Returns 7 while the eruption animates. It returns 0 otherwise, including before
                // any eruption exists.
                if (towereruptor.TowerIsAnimating)
                {
                    return 7;
                }
            }
            return 0;
        }

        public float GetYLocation()
        {
            // During an eruption the fixed ground baseline is reported instead of the character's
            // Y.
            if (IsErupting)
            {
                return GroundMask.BaseY;
            }
            return Hiro.vLocation.Y;
        }

        public void SetForOldAdventurer()
        {
            IsCutSceneConversation = true;
            HasOldAdventurerCutScene = true;
        }

        public void UpdateCamera(float DeltaTime)
        {
            Vector2Int TileLocationHero = TileMath.GetWorldSpaceToTile(Hiro.vLocation);
            // Centres the camera on the character. Z holds the pixel-perfect zoom and is passed to
            // the camera unchanged.
            Vector3 CamPos = new Vector3(Hiro.vLocation.X, Hiro.vLocation.Y, GalvoVio.RenderMath.GetNearestPerfectPixelZoom(2, false));
            float ZoomLevel = CamPos.Z;
            // The right limit keeps the view's right edge at 22.5 tiles. Half a screen width in
            // world units (divided by the world scale) is subtracted from that edge. For example,
            // with a tile size of 16, a width of 640 and a scale of 2, xMax is 352 + 8 - 160 = 200
            // and xMin is -8 + 160 = 152.
            float xMax = (22 * TileMath.TileSize);
            xMax += (TileMath.TileSize / 2f);
            xMax -= (GalvoVio.Galvovio.GameResWidth / 2 / GalvoVio.Galvovio.WorldOriginandScale.Z);

            float xMin = -TileMath.TileSize / 2f + (GalvoVio.Galvovio.GameResWidth / 2 / GalvoVio.Galvovio.WorldOriginandScale.Z);
            CamPos.X = Microsoft.Xna.Framework.MathHelper.Clamp(CamPos.X, xMin,xMax);

            // The top limit starts at tile row -3.5, is scaled vertically, and then has half a
            // visible screen height added, also scaled.
            float MinY = -3 * TileMath.TileSize;
            MinY -= TileMath.TileSize / 2f;
            MinY *= GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
            MinY += (GalvoVio.Galvovio.GameResHeight / 2 / GalvoVio.Galvovio.WorldOriginandScale.Z) * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;

            // The bottom limit is row 14.5 minus half a screen height. Here the half height is
            // scaled by the reduction multiplier, not the upward one.
            float MaxY = 14 * TileMath.TileSize;
            MaxY += (TileMath.TileSize / 2f);
            MaxY -= (GalvoVio.Galvovio.GameResHeight / 2 / GalvoVio.Galvovio.WorldOriginandScale.Z)*GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y;
            if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan || GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan_ExitGame)
            {
                // In the old-man rooms during the TowerIntro state, the tile-based bottom limit is
                // replaced by half a screen height, scaled and divided by the current zoom.
                if (Game1.gamestate == GAMESTATE.TowerIntro)
                {
                    MaxY = 0;
                    MaxY += (GalvoVio.Galvovio.GameResHeight / 2 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y / ZoomLevel);
                }
            }
            // Uses the dungeon captured at creation. The sky intro moves the top limit to row 0.5,
            // and the half-screen term is not scaled vertically here.
            if (SelectedDungeonOnCreate == DungeonTiles.DungeonName.TowerIntoSkyIntro)
            {
                MinY = 1 * TileMath.TileSize;
                MinY -= (TileMath.TileSize / 2f);
                MinY *= GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                MinY += (GalvoVio.Galvovio.GameResHeight / 2 / GalvoVio.Galvovio.WorldOriginandScale.Z);
            }

            // Extra bottom slack that is zero at a multiplier of 1 and grows with it; for example,
            // 1.5 gives 45 - 30 = 15.
            float MaxYOffset = 30 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
            MaxYOffset -= 30;

            CamPos.Y = Microsoft.Xna.Framework.MathHelper.Clamp(CamPos.Y, MinY, (MaxY * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y) + MaxYOffset);

            // Set directly each call with no smoothing, so the camera tracks the clamped position
            // exactly.
            GalvoVio.Camera.CameraManager.HardSetCameraPosition(CamPos);

        }

        public void UpdateTowerIntroRealTime(Player player, float DeltaTime)
        {
            // Eruption steps run first so that a sequence ending this frame can still use the
            // monolith renderer before it is released.
            if (IsErupting)
            {
                if (towereruptor != null)
                {
                    bool EndSwitchToTransition;
                    bool EndSequence=towereruptor.UpdateTowerEruptionManager(DeltaTime,out EndSwitchToTransition, Hiro, monolithrenderer);
                    // The two end flags are checked independently and may both fire in one frame.
                    // Dropping the monolith stops it from being updated or drawn again.
                    if (EndSequence)
                    {
                        Hiro.BeginTeleportOut();
                    }
                    if (EndSwitchToTransition)
                    {
                        monolithrenderer = null;
                        Hiro.Intro_FallFromLightning();
                    }


                }
            }
            if (monolithrenderer != null)
            {
                // A true return from the monolith starts the eruption. The IsErupting guard stops
                // a second manager from being created while the monolith keeps returning true.
                if (monolithrenderer.UpdateMonolithRenderer(DeltaTime))
                {
                    if (!IsErupting)
                    {
                        IsErupting = true;
                        towereruptor = new TowerEruptionManager();

                    }
                }

            }


            // Target point of the auto-walk, and the centre of the trigger area around the shrine.
            // LimiterX is the half-width of that area.
            float MaxPosX = 354f;
            // With the default half-width of 50, the X trigger range is 304 to 404, both ends
            // exclusive.
            float LimiterX = 50;


            // Target row of the auto-walk and the upper Y bound of the trigger area, scaled
            // vertically like the collision walls.
            float MaxPosY = 45f;
            MaxPosY*=GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;

            // Lower Y bound of the trigger. At -1000 it lies far beyond the room's walls, so that
            // side is open; in the sky intro it is 165 and, unlike MaxPosY, not scaled.
            float PortalYMax = -1000;
            if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.TowerIntoSkyIntro)
            {
                MaxPosY = 180f;
                MaxPosY *= GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;

                PortalYMax = 165f;
            }

            // The old-adventurer scene widens the trigger to 400 either side and moves the target
            // to row 245.
            if (HasOldAdventurerCutScene)
            {
                LimiterX = 400;
                MaxPosY = 245f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }

            bool AllowMovementToContinue = false;
            // Applied after the old-adventurer override, so the half-width is 25 in the old-man
            // rooms even when that scene is active.
            if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan || GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan_ExitGame)
            {
                LimiterX = 25;
            }
            // Each axis is pushed at full strength toward the target. An axis is left at zero only
            // when that coordinate matches the target exactly.
            if (AutoWalking)
            {
                AllowMovementToContinue = true;
                player.inputmap.MovementStick  = Vector2.Zero;
                if (Hiro.vLocation.X < MaxPosX)
                {
                    player.inputmap.MovementStick .X = +1;
                }
                else if (Hiro.vLocation.X > MaxPosX)
                {
                    player.inputmap.MovementStick .X = -1;
                }

                if (Hiro.vLocation.Y < MaxPosY)
                {
                    player.inputmap.MovementStick .Y = -1; // reverse y
                }
                else if (Hiro.vLocation.Y > MaxPosY)
                {
                    player.inputmap.MovementStick .Y = +1;
                }
            }

            // The control map receives the stick with Y negated, so the character controller works
            // in the opposite Y sense from the stick.
            playercontrolmap.MovementVector =player.inputmap.MovementStick ;
            playercontrolmap.MovementVector.Y *= -1;

            // Cleared each frame so the prompt reflects only this frame's conditions.
            AllowInteractionPopUp = false;
            // Triggers and real movement run only when the fade is fully transparent. Otherwise
            // the controller is updated with zero elapsed time.
            if (Game1.screenfade.fAlpha == 0)
            {
                // The character must be strictly within LimiterX of the target on X, above
                // PortalYMax, and below the target row plus a scaled margin of 3.
                if (Hiro.vLocation.Y < MaxPosY + 3 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y && Hiro.vLocation.Y > PortalYMax && Hiro.vLocation.X > MaxPosX - LimiterX&& Hiro.vLocation.X < MaxPosX + LimiterX)
                {
                    // In the sky intro the area only offers the shrine prompt, and only while
                    // facing down. Everywhere else, entering the area starts the auto-walk at
                    // once.
                    if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.TowerIntoSkyIntro)
                    {
                        if (Hiro.FacingThisWay == DirectionPressed.Down)
                        {
                            AllowInteractionPopUp = true;
                        }
                    }
                        else
                    {
                        AutoWalking = true;
                    }
                }

                // Runs after the trigger test, so an auto-walk started this frame first overrides
                // the stick on the next frame.
                Hiro.UpdateCharacterController(playercontrolmap, DeltaTime, player);

                // When the obelisk walk animation ends, the state moves to SteppingBack, the
                // monolith flashes and the character steps back. The changed state stops this from
                // repeating.
                if (introanimationstate == IntroAnimationState.WalkingToObelisk)
                {
                    if (Hiro.AnimationFinished)
                    {
                        if(introanimationstate != IntroAnimationState.SteppingBack)
                        {
                            introanimationstate = IntroAnimationState.SteppingBack;
                            monolithrenderer.StartFlash();
                            Hiro.SetpBackFroMmonolith();
                        }
                        
                        
                    }
                }

                // True only if auto-walking was already on at the start of this frame.
                if (AllowMovementToContinue)
                {
                    // After the move, any overshoot past the target is cut back to it on each
                    // axis. This leaves the character exactly on MaxPosX and MaxPosY, which the
                    // exact equality test below depends on.
                    if (player.inputmap.MovementStick.X > 0)
                    {
                        if (Hiro.vLocation.X > MaxPosX)
                        {
                            Hiro.vLocation.X = MaxPosX;
                        }
                    }
                    else if (player.inputmap.MovementStick.X < 0)
                    {
                        if (Hiro.vLocation.X < MaxPosX)
                        {
                            Hiro.vLocation.X = MaxPosX;
                        }
                    }

                    if (player.inputmap.MovementStick.Y < 0)
                    {
                        if (Hiro.vLocation.Y > MaxPosY)
                        {
                            Hiro.vLocation.Y = MaxPosY;
                        }
                    }
                    else if (player.inputmap.MovementStick.Y > 0)
                    {
                        if (Hiro.vLocation.Y < MaxPosY)
                        {
                            Hiro.vLocation.Y = MaxPosY;
                        }
                    }

                    // On arrival the lock flag hides the character. The branches below decide
                    // which dungeons clear it again in the same frame.
                    if (Hiro.vLocation.Y == MaxPosY && Hiro.vLocation.X == MaxPosX)
                    {
                        AUTO_REALTIMEMANAGERLOCKEDUNTILEND = true;
                        if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.TowerIntoSkyIntro)
                        {
                            AUTO_REALTIMEMANAGERLOCKEDUNTILEND = false;
                            if (!IsErupting)
                            {
                                // Starts the obelisk walk once; later frames at the target find
                                // the state already set.
                                if (introanimationstate != IntroAnimationState.WalkingToObelisk && introanimationstate != IntroAnimationState.SteppingBack)
                                {
                                    introanimationstate = IntroAnimationState.WalkingToObelisk;
                                    Hiro.StartWalkingToObelisk();
                                }
                            }
                            
                        }
                        if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan || GameFlags.SelectedDungeon == DungeonTiles.DungeonName.IntroToOldMan_ExitGame)
                        {
                            // Only after TeleportawayfromOldMan has set its state is the lock
                            // cleared. The controller is then updated with no movement and zero
                            // time.
                            if (introanimationstate == IntroAnimationState.TeleportingAwayFromOldMan)
                            {
                                AUTO_REALTIMEMANAGERLOCKEDUNTILEND = false;
                                playercontrolmap.MovementVector = Vector2.Zero;
                                Hiro.UpdateCharacterController(playercontrolmap, 0, player);
                            }
                            
                        }
                    }

                }

                // Leaving needs both the exit point and an upward facing. It sets the overworld
                // setup as the next state and begins a fade.
                InteractionPoint ipoint = EdgeCollisions.GetTowerIntroPoint(Hiro.vLocation);
                if (ipoint == InteractionPoint.ExitBuilding)
                {
                    if (Hiro.FacingThisWay == DirectionPressed.Up)
                    {
                        Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                        Game1.screenfade.BeginFade(true);
                    }
                }

            }
            else
            {
                // While a fade is in progress, the controller still runs each frame but with zero
                // elapsed time.
                Hiro.UpdateCharacterController(playercontrolmap, 0, player);
            }

            if (interactionbox != null)
            {
                if (AllowInteractionPopUp)
                {
                    // The shrine prompt is withheld once an eruption has begun.
                    if (IsErupting)
                    {
                        AllowInteractionPopUp = false;
                    }
                }

                // A true return from the interaction box starts the auto-walk, which steers the
                // character from the next update on.
                if (interactionbox.UpdateInteractionBoxManager(DeltaTime,AllowInteractionPopUp, Vector2.Zero,player))
                {
                    if (!AutoWalking)
                    {
                        AutoWalking = true;
                    }
                }
            }

        }

        public void PreDrawTowerIntroRealTime()
        {
            // Kept separate from DrawTowerIntroRealTime so the eruption can be drawn in its own
            // pass.
            if (IsErupting)
            {
                if (towereruptor != null)
                {
                    towereruptor.DrawTowerEruptionManager();
                }
            }
        }

        public void DrawTowerIntroRealTime()
        {

            if (monolithrenderer != null)
            {
                monolithrenderer.DrawMonolithRenderer();
            }


            // While the lock flag is set, neither the character nor the second monolith draw
            // happens.
            if (!AUTO_REALTIMEMANAGERLOCKEDUNTILEND)
            {
                Hiro.DrawCharacterController();
                if (monolithrenderer != null)
                {
                    // A simple depth sort by Y: when the monolith's Y is greater than the
                    // character's, it is drawn again on top so it appears in front.
                    if (monolithrenderer.vLocation.Y > Hiro.vLocation.Y)
                    {
                        monolithrenderer.DrawMonolithRenderer();
                    }
                }
            }

        }

        public void DrawRealTimeHUD()
        {
            if (interactionbox != null)
            {
                interactionbox.DrawInteractionBoxManager(Vector2.Zero, AssetContainer.pointspritebatch05);
                // Nested under the interaction-box check. In this class the monolith, the only
                // source of an eruption manager, is created together with that box.
                if (towereruptor != null)
                {
                    towereruptor.PostDrawTowerEruptionManager();
                }
            }

        }

    }
}
