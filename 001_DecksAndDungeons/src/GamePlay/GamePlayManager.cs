/*
 * Runs one dungeon room of play. It builds the room's layout, hero, enemies, items and HUD, then
 * each frame advances whichever overlay has priority before running the turn-based exchange
 * between hero and enemies, and finally draws everything in layer order. The overlays are advert
 * playback, map screen, game-over banner, revive offer, information popup, pause and capture. The
 * constructor does run-level setup (stamina, save, music, information and fog managers) and then
 * calls ResinitializeGameForLaterRoom, which runs again each time play moves to another room.
 * Managers held in internal static fields are replaced on every rebuild, so other classes reach
 * the current room's instances through them. Turn ownership lives in IsPlayerTurn and
 * JustStartedPlayerTurn, which flip when the hero or enemy manager reports its turn finished.
 */
using System;
using GalvoVio;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using System.Linq;

using DecksAndDungeons.Effects;
using DecksAndDungeons.GamePlay.Enemies;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Items;
using DecksAndDungeons.GamePlay.Projectiles;
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.GamePlay.HUD;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.Information;
using DecksAndDungeons.GamePlay.SpawningSystem;
using DecksAndDungeons.GamePlay.ResultsScreen;
using DecksAndDungeons.ADplayer;
using DecksAndDungeons.GamePlay.StatusEffect;
using DecksAndDungeons.GamePlay.FloorIntro;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay.PauseScreen;
using DecksAndDungeons.GamePlay.Camera;
using DecksAndDungeons.GamePlay.CutScene;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Fog;
using DecksAndDungeons.RogueFusion;
using DecksAndDungeons.DeadMan;
using DecksAndDungeons.GamePlay.Characters.Enemies;
using DecksAndDungeons.GamePlay.DarkestDungeon;

namespace DecksAndDungeons.GamePlay
{
    class GamePlayManager
    {

        InGameCutSceneManager ingamecutscenemanager;

        /// <summary>
        /// While non-null, the map screen takes over UpdateGamePlayManager: only the camera, the
        /// map screen and possibly the special room are updated, and the method returns early.
        /// </summary>
        MapScreenManager Rogue_mapscreenrenderer;

        /// <summary>
        /// Replaced on every room rebuild by Dungenerator; the DarkDungeonManager for the room is
        /// built from the same instance.
        /// </summary>
        internal static DungeonLayoutManager dungeonlayout;
        internal static CameraManager cameramanager;
        public HeroManager heromanager;
        HUDManager HUDmanager;
        /// <summary>
        /// True while the hero acts. The enemy manager is updated and drawn with the inverse of
        /// this flag.
        /// </summary>
        bool IsPlayerTurn;
        /// <summary>
        /// Set only on a change from enemy turn to hero turn, then passed by ref into
        /// UpdateHeroManager so the hero code can see and clear the start-of-turn moment.
        /// </summary>
        bool JustStartedPlayerTurn;

        /// <summary>
        /// Null for a normal room. When set, the frame update runs only the special room (and items
        /// if it allows) and skips combat.
        /// </summary>
        SpecialRoomManager specialroom;
        internal static ItemsManager itemsmanager;
        SpawnManager spawnmanager;
        EnemyManager enemymanager;
        internal static ParticleManager particlemanager;
        GameOverBanner gameovermanager;
        internal static InformationManager informationmanager;
        internal static ProjectileManager projectilemanager;
        internal static FogManager fogmanager;
        TDAdvertPlayer tdadvertplayer;
        /// <summary>
        /// Copied once in the constructor from the run's remaining-room count, before the first
        /// rebuild decrements that count.
        /// </summary>
        int RoomsInThisDungeon;
        Pause_ScreenManager pausescreenmanager;
        /// <summary>
        /// Non-null while the revive offer is on screen; it blocks the normal update until it
        /// reports the player's choice.
        /// </summary>
        AdvertRetryManager advertretry;
        internal static StatusEffectManager statuseffect;
        FloorName floorname;
        SPECIALROOMTYPE specialroomtype;
        /// <summary>
        /// Cached at room start from SpecialRoomManager.DoUpdatesOnEnemies; when true, each combat
        /// frame also calls UpdateSpecialRoomDuringCombat.
        /// </summary>
        bool DoSPecialRoomUpdate;
        internal static DarkDungeonManager darkdungeon;


        /// <summary>
        /// Creating this starts a run: it checks daily and event data, spends stamina, saves the
        /// player, starts battle music and then builds the first room.
        /// </summary>
        public GamePlayManager(Player player)
        {
            specialroomtype = SPECIALROOMTYPE.Normal;
            Rogue_mapscreenrenderer = null;
            if (DebugFlags.IsPremiumPCVersion)
            {
                player.livestats.CheckRogueMode(player);
            }

            // RNg is cleared on each start and can only be set true by the nested check below.
            player.livestats.RNg = false;
            player.dailydata.CheckNewDaily(player);
            player.even.CheckEvent(player);

            statuseffect = new StatusEffectManager();
            player.even.CheckEvent(player);

            GameFlags.TargetRotation = 0;

            TutorialManager.InitializeGamePlayManager(player);
                
            HUDManager.captureHUD = null;

            GameFlags.GamePaused = false;
            pausescreenmanager = new Pause_ScreenManager();
            

            // Stamina is spent for every mode except tracker runs and the two PVP modes.
            if (!PlayerLiveStats.IsDoingTracker && PlayerLiveStats.GameMode != GameType.PVP && PlayerLiveStats.GameMode != GameType.PVPTest)
            {
                player.stats.UseStamina();

            }
            if (PlayerLiveStats.GameMode == GameType.Normal)
            {
                // RNg becomes true only in Normal mode on the first tower, with the cutscene flag
                // and safety flag set and reputation below 10; e.g. reputation 9 sets it, 10
                // leaves it false.
                if (player.livestats.NRGCutScene && DebugFlags.HasSafety && GameFlags.SelectedDungeon == DungeonName._01_TheImpossibleTower)
                {
                    if (player.stats.GetReputationLevel(true, DungeonName._01_TheImpossibleTower) < 10 )
                    {
                        if (player.livestats.NRGCutScene)
                        {
                            player.livestats.RNg = true;
                        }
                    }
                }
            }
            // The cutscene flag is consumed here and the player is saved before the room is built,
            // so the cleared flag and the stamina use are persisted together.
            player.livestats.NRGCutScene = false;
            player.SaveThisPlayer(false, false);

            RoomsInThisDungeon = player.livestats.RoomsRemainingInDungeon;

            MusicManager.playsong(SongTitle.RandomBattleMusic, true, true);

            // Tile size is fixed before StartGame and room generation run.
            TileMath.TileSize = 32;
            player.livestats.StartGame(player);

            informationmanager = new InformationManager();
            // The fog manager is created once per run; each rebuild only overrides its colour, so
            // it persists across rooms.
            fogmanager = new FogManager(false);

            // false marks this as the first room of the run rather than a later one.
            ResinitializeGameForLaterRoom(player, false);

        }

        /// <summary>
        /// Delegates to the hero manager, always passing false as its last argument.
        /// </summary>
        public void SwitchPetMidGame(Player player, int IndexArrayInPetMonsters)
        {
            heromanager.SwitchPetMidGame(player, IndexArrayInPetMonsters, false);
        }

        /// <summary>
        /// Tears down and rebuilds every per-room manager. IsResinitialize is false from the
        /// constructor and true from the map screen, game-over banner and lift paths, and is forced
        /// to false in both PVP modes.
        /// </summary>
        public void ResinitializeGameForLaterRoom(Player player, bool IsResinitialize)
        {
            // Special room state is reset first, so a room only becomes special when one of the
            // checks below matches.
            specialroomtype = SPECIALROOMTYPE.Normal;
            specialroom = null;

            // Special rooms are picked only when a map layout exists and play is a premium,
            // Normal-mode, non-tracker run with rogue mode on.
            if (MapSeedData.CurrentLayout != null)
            {
                if (PlayerLiveStats.GameMode == GameType.Normal && !PlayerLiveStats.IsDoingTracker && DebugFlags.IsPremiumPCVersion)
                {
                    if (DebugFlags.HasRogueMode)
                    {
                        // Later assignments win. A lift ride or boss intro is overwritten if the
                        // room is also a treasure, challenge, shop, link gate, dead man's choice
                        // or prisoner room; e.g. a boss room flagged as treasure ends up as
                        // Treasure.
                        if (player.livestats.GoingToNextFloorOnLift)
                        {
                            specialroomtype = SPECIALROOMTYPE.RideLiftOutOfLevel;
                            specialroom = new SpecialRoomManager(specialroomtype, player);


                        }



                        // Leaving a shop for a room that is not a shop swaps the shop music back
                        // to battle music.
                        if (MusicManager.CurrentlyPlayingSong == SongTitle.Shop)
                        {
                            if (!MapSeedData.GetIsShop())
                            {
                                MusicManager.playsong(SongTitle.RandomBattleMusic, true, true);
                            }
                           
                        }


                        // DoBoss is stored for the run. Boss music plays even when the intro
                        // cutscene is skipped.
                        player.livestats.DoBoss = MapSeedData.GetIsBoss();
                        if (player.livestats.DoBoss)
                        {
                            if (player.stats.ShouldPlayBossCutScene())
                            {
                                
                                specialroomtype = SPECIALROOMTYPE.BossIntro;
                                specialroom = new SpecialRoomManager(specialroomtype, player);
                            }

                            MusicManager.playsong(SongTitle.BossMusic, true, true);
                        }
                        
                        // Only the first matching flag in this else-if chain is used.
                        if (MapSeedData.GetTreasure())
                        {
                            specialroomtype = SPECIALROOMTYPE.Treasure;
                           specialroom = new SpecialRoomManager(specialroomtype, player);
                        }
                        else if (MapSeedData.GetChallenge())
                        {
                            specialroomtype = SPECIALROOMTYPE.ChallengeRoom;
                            specialroom = new SpecialRoomManager(specialroomtype, player);
                        }
                        else if (MapSeedData.GetIsShop())
                        {
                            specialroomtype = SPECIALROOMTYPE.Shop;
                            specialroom = new SpecialRoomManager(specialroomtype, player);
                        }
                        else if (MapSeedData.GetIsLinkGate())
                        {
                            specialroomtype = SPECIALROOMTYPE.LinkGate;

                            specialroom = new SpecialRoomManager(specialroomtype, player);
                        }
                        else if (MapSeedData.GetIsDeadMansChoice())
                        {
                            specialroomtype = SPECIALROOMTYPE.DeadMansChoice;

                            specialroom = new SpecialRoomManager(specialroomtype, player);
                        }
                        else if (MapSeedData.GetIsPrisonerChoice())
                        {
                            specialroomtype = SPECIALROOMTYPE.PrisonerLevel;

                            specialroom = new SpecialRoomManager(specialroomtype, player);
                        }

                        // On a layout with no finished rooms the map screen opens at once, except
                        // during the BeatenFirstRoom tutorial.
                        if (MapSeedData.CurrentLayout.GetFinishedRooms() == 0)
                        {
                            if (TutorialManager.ActiveTutorial != TutorialType.BeatenFirstRoom)
                            {
                                Rogue_mapscreenrenderer = new MapScreenManager(true, player, false);
                            }
                        }
                    }
                }
            }


            // Each room gets a fresh status effect manager.
            statuseffect = new StatusEffectManager();

            // Both generators start from Game1.Rnd and are replaced below with seeded ones in PVP
            // and rogue runs. worldrand drives layout generation; afterlife drives the wave, hero,
            // enemies and items.
            Random worldrand = Game1.Rnd;
            Random afterlife = Game1.Rnd;

            TutorialManager.StartGamePlay(player);

            
            player.livestats.SwitchMonsterUsed = false;

            GameFlags.PacingPause = 0;
            // JustStartedPlayerTurn is raised only when the turn actually changes hands to the
            // hero.
            if (!IsPlayerTurn)
            {
                JustStartedPlayerTurn = true;
            }
            IsPlayerTurn = true;

            int Monsterstorand;
            int ThisManyEnemies;
            // Worked example: 5 total rooms with 5 remaining gives room 0. The count is computed
            // before the decrement below, so it is 0-based.
            int RoomNumber = player.livestats.TotalRoomsInDeungeon - player.livestats.RoomsRemainingInDungeon;

            

            if (PlayerLiveStats.GameMode == GameType.Normal && !PlayerLiveStats.IsDoingTracker && DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
            {
                // A rogue ascent moves to the next floor and generates that floor's layout before
                // the room is built.
                if (player.livestats.IsRogueAscending)
                {
                    MapSeedData.CurrentFloor++;
                    MapSeedData.CreateDungeon(MapSeedData.CurrentFloor, new Vector2Int(9, 7), MapSeedData.CurrentLocation, false, ForcedLayout.None);
                }
               
            }
            else
            {
                // Outside rogue runs each room consumes one from the remaining count; rogue runs
                // track progress through the map layout instead.
                player.livestats.RoomsRemainingInDungeon--;
            }
            GameFlags.TurnNumber = 0;

            // The ascent flag is consumed so the next rebuild does not climb again.
            player.livestats.IsRogueAscending = false;
            // Outputs the monster selection and enemy count that both CreateDungeon and
            // EnemyManager use below.
            WaveBuilder.SetWave(player, afterlife, out Monsterstorand, out ThisManyEnemies, RoomNumber, -1);
            
            Boolean addExit = false;


            GameFlags.TargetRotation = 0;


            // Reputation for the selected dungeon feeds generation; both PVP modes zero it so both
            // sides generate alike.
            int AmountofReps = player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon);

            // PVPTest seeds both generators from the player's own per-room seed list. Shuffles are
            // removed, and marking the advert as used keeps the revive offer from appearing.
            if (PlayerLiveStats.GameMode == GameType.PVPTest)
            {
                player.livestats.ShufflesLeft = 0;
                player.livestats.HasUsedAdvert = true;

                worldrand = new Random(player.pvpstuff.temp_Cstate.RandomSeedsForRooms[RoomNumber]);
                afterlife = new Random(player.pvpstuff.temp_Cstate.RandomSeedsForRooms[RoomNumber]);
                AmountofReps = 0;
                IsResinitialize = false;

            }
            else
            if (PlayerLiveStats.GameMode == GameType.PVP)
            {
                player.livestats.ShufflesLeft = 0;
                player.livestats.HasUsedAdvert = true;

                int theseed = 0;

                // If the opponent's seed list has no entry for this room index, a message is
                // logged and the seed stays 0.
                if (player.pvpstuff.OpponentCState.RandomSeedsForRooms.Count <= RoomNumber)
                {
                    Console.WriteLine("THIS IS BAD!!! DATA IS NOT CORRECT");
                }
                else
                {
                    theseed = player.pvpstuff.OpponentCState.RandomSeedsForRooms[RoomNumber];
                }

                worldrand = new Random(theseed);
                afterlife = new Random(theseed);
                AmountofReps = 0;
                IsResinitialize = false;

            }
            else
            if (MapSeedData.CurrentLayout != null && DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
            {
                // Rogue runs seed from the selected map room, so revisiting the same room
                // regenerates the same content; the exit flag also comes from the map.
                if (PlayerLiveStats.GameMode == GameType.Normal && !PlayerLiveStats.IsDoingTracker)
                {
                    worldrand = new Random(MapSeedData.GetSeedValue());
                    afterlife = new Random(MapSeedData.GetSeedValue());

                    addExit = MapSeedData.GetIsExit();
                   
                }
            }


            // Treasure rooms force the tower's style using the selected room's seed, then build a
            // loot layout instead of a combat one.
            if (specialroomtype == SPECIALROOMTYPE.Treasure)
            {
                Random treasurerand = new Random(MapSeedData.GetSelectedRoom().Seed);

                Dungenerator.FoceDungeonStyle(MapSeedData.GetTowerStyle(), treasurerand);
                dungeonlayout = Dungenerator.CreateLootDungeon(worldrand);
            }
            else
            if (MapSeedData.CurrentLayout != null && DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)

            {
                if (PlayerLiveStats.GameMode == GameType.Normal && !PlayerLiveStats.IsDoingTracker)
                {
                    // Challenge and dead man's choice rooms force the tower style the same way and
                    // pass true as the last CreateDungeon argument; other rooms pass false.
                    if (MapSeedData.GetChallenge())
                    {
                        Random treasurerand = new Random(MapSeedData.GetSelectedRoom().Seed);

                        Dungenerator.FoceDungeonStyle(MapSeedData.GetTowerStyle(), treasurerand);
                        dungeonlayout = Dungenerator.CreateDungeon(worldrand, AmountofReps, player, Monsterstorand, IsResinitialize, addExit, true);
                    }
                    else
                    if (MapSeedData.GetIsDeadMansChoice())
                    {
                        Random treasurerand = new Random(MapSeedData.GetSelectedRoom().Seed);

                        Dungenerator.FoceDungeonStyle(MapSeedData.GetTowerStyle(), treasurerand);
                        dungeonlayout = Dungenerator.CreateDungeon(worldrand, AmountofReps, player, Monsterstorand, IsResinitialize, addExit, true);
                    }
                    else
                    {
                        dungeonlayout = Dungenerator.CreateDungeon(worldrand, AmountofReps, player, Monsterstorand, IsResinitialize, addExit, false);
                    }
                }
                else
                {
                    dungeonlayout = Dungenerator.CreateDungeon(worldrand, AmountofReps, player, Monsterstorand, IsResinitialize, addExit, false);
                }
            }
            else
            {
                dungeonlayout = Dungenerator.CreateDungeon(worldrand, AmountofReps, player, Monsterstorand, IsResinitialize, addExit, false);
            }





            // Shuffles: 1 by default, 2 with the Shuffler skill, and 0 in PVP. The PVP zero is set
            // again here because the default above replaces the earlier assignment.
            player.livestats.ShufflesLeft = 1;
            if (PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.Shuffler))
            {
                player.livestats.ShufflesLeft = 2;
            }
            if (PlayerLiveStats.GameMode == GameType.PVP || PlayerLiveStats.GameMode == GameType.PVPTest)
            {
                player.livestats.ShufflesLeft = 0;
            }



            // AmountofReps is reused here for first-tower reputation with false as the first
            // argument; below it only grants the low-reputation energy bonus.
            AmountofReps = player.stats.GetReputationLevel(false, DungeonName._01_TheImpossibleTower);

            // Energy scales with the generated layout's extent X+Y: under 15 gives 20, 15–19 gives
            // 25, 20–29 gives 30, and 30 or more gives 40.
            int HeroEnergy = 20;
            
            int spentreputation = TileMath.BottomRight.X + TileMath.BottomRight.Y;
           
           
            if (spentreputation >= 15)
            {
                if (spentreputation < 20)
                {
                    HeroEnergy = 25;
                }
                else
                   if (spentreputation < 30)
                {
                    HeroEnergy = 30;
                }
                else
                {
                    HeroEnergy = 40;
                }
            }
            // Worked example: X+Y of 18 with reputation 2 gives 25+5 = 30. DailyVault then
            // replaces everything with 6, and Energy150 adds half with integer division, e.g. 25
            // becomes 37.
            if (AmountofReps < 4)
            {
                HeroEnergy += 5;
            }
            if (PlayerLiveStats.GameMode == GameType.DailyVault)
            {
                HeroEnergy = 6;
            }


            if (PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.Energy150))
            {
                HeroEnergy += HeroEnergy / 2;

            }

            // Max energy is set before the HUD is built with the same value; ResetEnergy
            // afterwards fills the current energy for the room.
            player.livestats.SetMaxEnertgy(HeroEnergy);
            // The last argument is true only for the first room of the run.
            HUDmanager = new HUDManager(player, HeroEnergy, !IsResinitialize);
            



            player.livestats.ResetEnergy();
            
           

            // A previous hero means this is a later room, so hero and pet health are read from the
            // old managers and carried into the new ones.
            if (heromanager != null)
            {
                int currenthealth = HeroManager.herorenderer.Ref_characterstatus.Health;
                int currentpethealth = heromanager.GetPetHealth();
                PetPowers petpower = PlayerLiveStats.petpowers;

                // Pet powers are parked and replaced with a fresh set while the new hero is built.
                // The saved set is restored afterwards unless a pet switch below produced a new
                // one.
                PlayerLiveStats.petpowers = new PetPowers();

                // A forced pet comes only from the run inventory in premium Normal mode; -1 means
                // none.
                int forcedpet = -1;

                if (DebugFlags.IsPremiumPCVersion)
                {
                    if (PlayerLiveStats.GameMode == GameType.Normal)
                    {
                        forcedpet = player.livestats.inventory_CollectedThisRun.ForcedPetID;
                    }
                }


                heromanager = new HeroManager(HUDmanager, player, afterlife, false, forcedpet);
                heromanager.Reinitialize(currenthealth, currentpethealth);

                if (DebugFlags.IsPremiumPCVersion)
                {
                    // On premium, a missing or dead pet triggers an attempt to switch in another
                    // collected monster, and the powers that switch installed are kept.
                    if (heromanager.PetMonster == null || heromanager.PetMonster.GetIsDead())
                    {
                        bool switchpet;
                        player.livestats.inventory_CollectedThisRun.TryToSwitchMonster(player, heromanager, out switchpet);
                        petpower = PlayerLiveStats.petpowers;
                    }
                }

                PlayerLiveStats.petpowers = petpower;
                // Restored powers get their per-room reset before the room starts.
                petpower.StartNewRoom();


            }
            else
            {
                // First room: a new hero with no forced pet, and the new status effect manager
                // skips the next damage.
                heromanager = new HeroManager(HUDmanager, player, afterlife, false, -1);

                statuseffect.SkipNextDamage();


            }

            

            

            // The floor-name intro shows only outside tracker, PVPTest, DailyVault and any active
            // tutorial. While it exists it replaces the HUD update, and the camera is told about
            // it.
            if (!PlayerLiveStats.IsDoingTracker && PlayerLiveStats.GameMode != GameType.PVPTest && PlayerLiveStats.GameMode != GameType.DailyVault && TutorialManager.ActiveTutorial == TutorialType.None)
            {
                floorname = new FloorName(player);
            }
            

            // Special rooms pass 0 as the monster selection to EnemyManager; layout generation
            // above already used the original value.
            if (specialroomtype != SPECIALROOMTYPE.Normal)
            {
                Monsterstorand = 0;
            }

            

            // Order matters: ItemsManager needs the enemy total and spores flag from the enemy
            // manager, and SpawnManager takes both.
            enemymanager = new EnemyManager(player, afterlife, Monsterstorand, ThisManyEnemies, null, RoomNumber);
            itemsmanager = new ItemsManager(player, enemymanager.TotalEnemies, afterlife, enemymanager.GetHasSpores());
            spawnmanager = new SpawnManager(itemsmanager, enemymanager);
            projectilemanager = new ProjectileManager();
            particlemanager = new ParticleManager();


            // The hero's first turn starts only after every room manager exists, then the
            // special-room combat hook is cached.
            heromanager.CheckForFakePVPMonster();

            heromanager.StartTurn(player);
            DoSPecialRoomUpdate = SpecialRoomManager.DoUpdatesOnEnemies(player);


            bool UsesAdditve;
          

            // The generator supplies the fog colour and opacity for this layout, and whether
            // additive blending is used.
            Vector3 fogcolour = Dungenerator.GetColourForFog(out UsesAdditve, out float fogopaque);
            fogmanager.OverrideFogColour(fogcolour, fogopaque);
            if (UsesAdditve)
            {
                fogmanager.SetForAdditive();
            }

            // The dark-dungeon overlay is tied to this room's layout; the camera is created last
            // and told whether a floor intro is showing.
            darkdungeon = new DarkDungeonManager(dungeonlayout);

            cameramanager = new CameraManager(true, true,  floorname!=null);
        }

        /// <summary>
        /// Each frame, overlays are handled in priority order, and most of them return before
        /// combat runs: advert playback, map screen, game-over banner, revive offer, information
        /// popup, pause and capture. Then the special room or the turn exchange runs, followed by
        /// the end-of-room checks and effects.
        /// </summary>
        public void UpdateGamePlayManager(Player player, float DeltaTime)
        {
            // While an advert is still playing nothing else updates; once it stops, its result is
            // handled and the rest of the frame continues.
            if (tdadvertplayer!=null)
            {
                tdadvertplayer.UpdateAdvertPlayer(DeltaTime);
                if (!tdadvertplayer.IsWaiting)
                {
                   

                    if (tdadvertplayer.WasSuccess)
                    {
                        // Success on a shuffle advert reshuffles the whole deck, logs it, and
                        // sends the funnel event only if ADisab is false.
                        if (player.livestats.AdForShuffle)
                        {
                            player.livestats.AdForShuffle = false;
                            HUDManager.cardHUD.DoShuffleWholeDeck(heromanager.deckmanager, player, false);
                            HUDmanager.shuffleevent.DoShuffle(false);
                            player.tracking.WatchedAdvert(PlayerDir.AdvertLocation.ShuffleCards, player);
                            if (!player.stats.ADisab())
                            {
                                AnnalyticsEvents.AdvertFunnel_ShuffleDeckSuccess(player);
                            }
                          
                            // The free shuffle counter rises only while below 3, matching the
                            // threshold at the click; e.g. 2 becomes 3, after which the next
                            // shuffle advert is no longer flagged free.
                            if (player.stats.FreeShuff.GetUnvallidatedValue() < 3)
                            {
                                player.stats.FreeShuff.SmartAddValue_MinimumThreshold(false, 1, 0, 20);
                            }

                        }
                        else
                                        if (player.livestats.AdForRevive || (PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.Revive) && !PlayerLiveStats.deadmansskills.UsedRevive))
                        {
                            player.livestats.AdForRevive = false;
                            PlayerLiveStats.deadmansskills.UsedRevive = true;
                            // The revive restores the turn to the player: the deck is reshuffled,
                            // the hero revived and restarted, and the enemy turn is forced to end.
                            HUDManager.cardHUD.DoShuffleWholeDeck(heromanager.deckmanager, player, true);
                            heromanager.Revive();
                            if (PlayerLiveStats.GameMode == GameType.Normal)
                            {
                                // A revive in Normal mode lowers SecretEasyMode by one.
                                player.livestats.SecretEasyMode--;
                            }
                            heromanager.StartTurn(player);
                            enemymanager.ForceEndTurn();
                            if (!IsPlayerTurn)
                            {
                                JustStartedPlayerTurn = true;

                            }
                            IsPlayerTurn = true;

                            // Closes the revive offer so the normal update resumes next frame.
                            advertretry.ExitNow();

                            MusicManager.playsong(SongTitle.RandomBattleMusic, true, true);
                            player.tracking.WatchedAdvert(AdvertLocation.RetryGame, player);
                            if (!player.stats.ADisab())
                            {
                                AnnalyticsEvents.AdvertFunnel_ReviveSuccess(player);

                            }
                            // The free revive counter rises only while below 2, matching the check
                            // made when the revive advert is created.
                            if (player.stats.FreeRev.GetUnvallidatedValue()<2)
                            {
                                player.stats.FreeRev.SmartAddValue_MinimumThreshold(false, 1, 0, 10);
                            }
                        }

                        tdadvertplayer = null;

                    }
                    else
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm] || player.inputmap.PressedThisFrame[(int)ButtonPressed.Back])
                    {
                        player.inputmap.PressedThisFrame[(int)ButtonPressed.Back] = false;
                        
                        if (tdadvertplayer.WasTimeout)
                        {
                            if (player.livestats.AdForShuffle)
                            {
                                AnnalyticsEvents.AdvertFunnel_ShuffleDeckTimeOut(player);
                            }
                            else
                            {
                                AnnalyticsEvents.AdvertFunnel_ReviveTimeOut(player);
                            }

                        }
                        else
                        if (player.livestats.AdForShuffle)
                        {
                            AnnalyticsEvents.AdvertFunnel_ShuffleDeckFail(player);

                        }
                        else
                        {
                            AnnalyticsEvents.AdvertFunnel_ReviveFail(player);
                        }

                        // Both advert purposes are cleared on dismissal, so no reward is pending
                        // afterwards.
                        player.livestats.AdForShuffle = false;
                        player.livestats.AdForRevive = false;

                                              
                        
                        tdadvertplayer = null;
                    }

                    // The tap position is pushed far off screen so the same release is not read
                    // again by later code.
                    player.player.touchinput.ReleaseTapArray[0].X = -10000;
                   
                }
                else
                {
                    return;
                }
            }

            // Map screen mode: the camera is updated without a player or time, and the method
            // always returns at the end of this block.
            if (Rogue_mapscreenrenderer != null)
            {
                cameramanager.UpdateCamera(null, 0);
                // The map screen reports either that it has finished or that it is lerping away.
                // Lerping away fades the screen and rebuilds the room from the selected map node.
                if (Rogue_mapscreenrenderer.UpdateMapScreenManager(player, DeltaTime, out bool DoLerpAway))
                {
                    Rogue_mapscreenrenderer = null;
                }

                if (DoLerpAway)
                {
                    Rogue_mapscreenrenderer = null;
                    gameovermanager = null;
                    ((GameObject)Game1.screenfade).SetAlpha(false, 0.3f, 1, 0f);
                    ResinitializeGameForLaterRoom(player, true);
                }

                // While the map screen is open, the special room is updated with zero time, and
                // only when the map screen has just closed or a chest room exists.
                if (specialroom!=null)
                {
                    if (Rogue_mapscreenrenderer == null || specialroom.chestroom!=null)
                    {
                        specialroom.UpdateSpecialRoomManager(0, player, out bool finish, out bool rogueLerp);
                    }
                }

                return;
            }

            // PacingPause counts down in seconds; the end-of-room checks below wait until it
            // reaches zero.
            if (GameFlags.PacingPause > 0)
            {
                GameFlags.PacingPause -= DeltaTime;
            }

            // The tutorial may change DeltaTime by ref, so every later update this frame uses the
            // adjusted value.
            TutorialManager.UpdateTutorialManager(ref DeltaTime, player);

            // Rotation grows 0.8 per second and is reset to 0 on each room start.
            GameFlags.TargetRotation += DeltaTime * 0.8f;

            GameFlags.sinlerp.UpdateSinLerper(DeltaTime);
            // The sine lerper is restarted whenever it completes, so it loops.
            if (GameFlags.sinlerp.IsComplete)
            {
                GameFlags.sinlerp.SetLerp(SinCurveType.Compress, 1, 1, 0, true);
            }

            // During the game-over banner, enemies, the HUD exit, particles and pause continue.
            // Once the banner reports true the frame ends here; otherwise the rest of the update
            // still runs.
            if (gameovermanager != null)
            {
                enemymanager.UpdateEnemyManager(DeltaTime, !IsPlayerTurn);
                HUDmanager.UpdateDuringExit(player, DeltaTime);
                particlemanager.UpdateParticleManager(DeltaTime);

                if (gameovermanager.UpdateGameOverBanner(DeltaTime, player, out bool Finished))
                {
                    if (Finished)
                    {
                        // In premium rogue Normal runs the finished banner opens the map screen,
                        // whose lerp-away later rebuilds the room; other runs rebuild right away
                        // behind a fade.
                        if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
                        {
                            if (PlayerLiveStats.GameMode == GameType.Normal && !PlayerLiveStats.IsDoingTracker)
                            {
                                if (Rogue_mapscreenrenderer == null)
                                {
                                    Rogue_mapscreenrenderer = new MapScreenManager(false, player, true);
                                }
                            }
                            else
                            {
                                gameovermanager = null;
                                ((GameObject)Game1.screenfade).SetAlpha(false, 0.3f, 1, 0f);
                                ResinitializeGameForLaterRoom(player, true);
                            }
                        }
                        else
                        {
                            gameovermanager = null;
                            ((GameObject)Game1.screenfade).SetAlpha(false, 0.3f, 1, 0f);
                            ResinitializeGameForLaterRoom(player, true);
                        }
                    }

                    pausescreenmanager.UpdateDuringExit(DeltaTime);

                    
                    return;
                }
            }
            else
                if (advertretry != null)
            {
                heromanager.UpdatePassOutAnimation(DeltaTime);


                if (advertretry.UpdateAdvertRetryManager(player, DeltaTime, out bool IwishNow))
                {
                    

                    bool use = player.stats.FreeRev.GetUnvallidatedValue() < 2;
                    tdadvertplayer = new TDAdvertPlayer(false, player, use);
                    if (player.stats.FreeRev.GetUnvallidatedValue() >= 2 && !player.stats.ADisab())
                    {
                        AnnalyticsEvents.AdvertFunnel_ReviveClick(player);

                    }
                    player.livestats.AdForRevive = true;

                }
                HUDmanager.UpdateDuringExit(player, DeltaTime);
                particlemanager.UpdateParticleManager(DeltaTime);

                pausescreenmanager.UpdateDuringExit(DeltaTime);

                // When the offer reports IwishNow it is closed and the HUD lerps are reverted, and
                // the frame continues into normal play; otherwise the frame ends here.
                if (IwishNow)
                {
                    advertretry = null;
                    HUDmanager.RevertTheLerps();
                }
                else
                {
                    return;
                }
            }

            // An active information popup freezes the rest of the update.
            if (informationmanager.UpdateInformationManager(player, DeltaTime))
            {
                return;
            }

            

            // Pause is only handled when no capture is running; the third argument tells it an end
            // screen is showing.
            if (HUDManager.captureHUD == null)
            {
                if (pausescreenmanager.UpdatePauseScreenManager(player, DeltaTime, gameovermanager!=null || advertretry != null))
                {
                    return;
                }
            }
           
           

            // A capture in progress takes the whole frame. Success needs HealthResult above Health
            // and FirstCardPowerResult above FirstMonsterResult; e.g. 12 vs 10 and 5 vs 4
            // captures, but 5 vs 5 on cards weakens the victim instead.
            if (HUDManager.captureHUD != null)
            {
                if (HUDmanager.UpdatCapture(player, DeltaTime))
                {
                    if (HUDManager.captureHUD.capturecalc.HealthResult > HUDManager.captureHUD.capturecalc.Health && HUDManager.captureHUD.capturecalc.FirstCardPowerResult > HUDManager.captureHUD.capturecalc.FirstMonsterResult)
                    {
                       enemymanager.CapturedThisEnemy(HUDManager.captureHUD.Thevictim);

                        if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion )
                        {
                            if (PlayerLiveStats.GameMode == GameType.Normal && !PlayerLiveStats.IsDoingTracker)
                            {
                                // In premium rogue Normal runs a capture may start a fusion; the
                                // last argument says whether the pet is still alive.
                                RogueFuseManager.CheckStartFuse(HUDManager.captureHUD.Thevictim, player, heromanager.GetPetHealth() > 0);
                            }
                        }
                    }
                    else
                    {
                        HUDManager.captureHUD.Thevictim.Weaken();
                    }

                    // Clearing the capture here ends the capture mode; next frame the pause screen
                    // is handled again.
                    HUDManager.captureHUD = null;
                }



                return;
            }

            // Camera and layout update before the special room and combat, so both see this
            // frame's camera.
            cameramanager.UpdateCamera(player, DeltaTime);
            dungeonlayout.UpdateDungeonLayoutManager(DeltaTime);

            float UpdateCutScenesTimerBy = DeltaTime;

            if (Rogue_mapscreenrenderer != null)
            {
                UpdateCutScenesTimerBy = 0;
            }

            // In special room mode, finish true drops the special room. Otherwise rogueLerp
            // chooses the lift path (clear the lift flag, rebuild, and show the map screen already
            // lerped in) or opens the map screen normally. Every frame in this mode returns before
            // combat.
            if (specialroom != null)
            {

                if (specialroom.UpdateSpecialRoomManager(UpdateCutScenesTimerBy, player, out bool finish, out bool rogueLerp))
                {
                    if (!finish)
                    {
                        if (rogueLerp)
                        {

                            player.livestats.GoingToNextFloorOnLift = false;
                            ResinitializeGameForLaterRoom(player, true);
                            Rogue_mapscreenrenderer = new MapScreenManager(true, player, false);
                            Rogue_mapscreenrenderer.InstandtLerp();


                        }
                        else
                        {
                            Rogue_mapscreenrenderer = new MapScreenManager(rogueLerp, player, true);
                        }
                    }
                    else
                    {
                        specialroom = null;
                    }
                }
                if (specialroom != null)
                {
                    // Items keep updating only if the special room allows it.
                    if (specialroom.StillUpdateItems())
                    {
                        itemsmanager.UpdateItemsManager(DeltaTime);
                    }
                }
               
                return;
            }




            // Normal combat: items, then enemies, with the special-room combat hook if one was
            // cached at room start.
            itemsmanager.UpdateItemsManager(DeltaTime);

            // The argument tells the enemy manager whether it is the enemy turn; it returns true
            // when the enemies have finished.
            bool EnemiesIsFinishedTurn = enemymanager.UpdateEnemyManager(DeltaTime, !IsPlayerTurn);

            if (DoSPecialRoomUpdate)
            {
                SpecialRoomManager.UpdateSpecialRoomDuringCombat(enemymanager, player);
            }

            if (EnemiesIsFinishedTurn)
            {
                // After the enemy turn, a new hero turn starts only if energy remains. Items get a
                // pre-move and a post-start call around the hero's StartTurn, and the turn counter
                // increments. With zero energy no hero turn starts, and the end checks below take
                // over.
                if (PlayerLiveStats.CurrentEnergy > 0)
                {
                    if (!IsPlayerTurn)
                    {
                        JustStartedPlayerTurn = true;

                    }
                    IsPlayerTurn = true;
                    itemsmanager.StartHeroTurnPreHroMove();
                    heromanager.StartTurn(player);
                    itemsmanager.StartHeroTurn();

                    

                    GameFlags.TurnNumber++;
                    
                }

                // Hits taken are moved into the run total and reset, so each hit is counted once;
                // the damage challenge reads that total.
                if (heromanager.characterstatus.TookDamageThisManyTimes > 0)
                {
                    player.livestats.DamageTakenThisGameByHero += heromanager.characterstatus.TookDamageThisManyTimes;
                    heromanager.characterstatus.TookDamageThisManyTimes = 0;
                }
                


            }




            statuseffect.UpdateStatusEffectManager(DeltaTime, player);

           


            // Returns true when the hero has finished its turn. The floor intro flag and the
            // start-of-turn flag go in, and the start-of-turn flag may be cleared by ref.
            bool HeroIsFinishedTurn = heromanager.UpdateHeroManager(player, DeltaTime, IsPlayerTurn, floorname!=null, ref JustStartedPlayerTurn);
            if (HeroIsFinishedTurn)
            {
                // Running out of energy makes the hero pass out, except in DailyVault.
                if (PlayerLiveStats.CurrentEnergy <= 0)
                {
                    if (PlayerLiveStats.GameMode != GameType.DailyVault)
                    {
                        heromanager.CheckPassOut();
                    }
                }

              

               
            }

            // Despite the name, this flag ends up meaning "force a loss": the pet challenge sets
            // it here and the damage and crate challenges set it below.
            bool DoesNotHavePet = false;

            // Under the PetMustSurvive challenge a dead pet fails the room. HasUsedAdvert is set
            // so no revive is offered for it.
            if ((HeroIsFinishedTurn || EnemiesIsFinishedTurn) && player.livestats.ChallengeLevel)
            {
                if (player.livestats.NextChallenge != null)
                {
                    if (player.livestats.NextChallenge.challengetype == PlayerDir.Challenges.Summer_ChallengeType.PetMustSurvive)
                    {
                        if (heromanager.GetPetHealth() <= 0)
                        {
                            DoesNotHavePet = true;
                            player.livestats.HasUsedAdvert = true;
                        }
                    }
                }
            }

            






            // When the feature flag is on, the room cannot end while destructibles remain, unless
            // energy is out (outside the IntroducingWeapons_New tutorial) or the hero is dead.
            if (!FeatureFlags.BlockLevelCompleteUntilAllThingsDestroyed || !CurrentMapStatus.StillHasDestrictablesOnMap(false) || (PlayerLiveStats.CurrentEnergy <= 0 && TutorialManager.ActiveTutorial != TutorialType.IntroducingWeapons_New) || heromanager.IsDead())
            {
                // End conditions: hero dead, challenge failed, energy out once the hero has
                // finished or during the enemy turn, or every enemy dead.
                if (heromanager.IsDead() || DoesNotHavePet || (PlayerLiveStats.CurrentEnergy <= 0 && (HeroIsFinishedTurn || !IsPlayerTurn)) || enemymanager.EveryoneIsDead())
                {
                    if (GameFlags.PacingPause <= 0)
                    {
                        // Adverts show on non-premium builds, and on premium builds only while an
                        // unused Revive skill is owned.
                        bool showadverts = !DebugFlags.IsPremiumPCVersion;

                        if (PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.Revive) && !PlayerLiveStats.deadmansskills.UsedRevive)
                        {
                            showadverts = true;
                        }


                        // The revive offer needs a losing state (hero dead, challenge failed, or
                        // energy exactly 0) with enemies still alive, no advert used yet, and no
                        // BeatenFirstRoom tutorial. Setting HasUsedAdvert keeps this from being
                        // offered again until that flag is cleared.
                        if ((heromanager.IsDead() || DoesNotHavePet || PlayerLiveStats.CurrentEnergy == 0) && (!enemymanager.EveryoneIsDead() && !player.livestats.HasUsedAdvert)
                            && TutorialManager.ActiveTutorial != TutorialType.BeatenFirstRoom
                            && showadverts)
                        {
                            advertretry = new AdvertRetryManager(heromanager.IsDead(), player);
                            if (!player.stats.ADisab())
                            {
                                AnnalyticsEvents.AdvertFunnel_ReviveShow(player);

                            }
                            player.livestats.HasUsedAdvert = true;

                        }
                        else
                        {
                            if (player.livestats.NextChallenge != null)
                            {
                                // On the final room the damage challenge fails if fewer hits were
                                // taken than its target; the crate challenge fails on any room
                                // while destructibles remain.
                                if (player.livestats.RoomsRemainingInDungeon == 0 && player.livestats.NextChallenge.challengetype == PlayerDir.Challenges.Summer_ChallengeType.TakeDamageThisManyTimes)
                                {
                                    if (player.livestats.DamageTakenThisGameByHero < player.livestats.NextChallenge.TGTDmg)
                                    {
                                        DoesNotHavePet = true;
                                    }
                                }
                                else
                                if (player.livestats.NextChallenge.challengetype == PlayerDir.Challenges.Summer_ChallengeType.MustDestroyEveryCrate && CurrentMapStatus.StillHasDestrictablesOnMap(true))
                                {
                                    DoesNotHavePet = true;
                                }
                            }

                            // A win needs every enemy dead and the hero still having health, and
                            // any challenge failure turns it into a loss. The banner is also told
                            // whether energy ran out exactly.
                            bool Won = enemymanager.EveryoneIsDead() && heromanager.HasAnyHealth();
                            if (DoesNotHavePet)
                            {
                                Won = false;
                            }
                            gameovermanager = new GameOverBanner(Won, PlayerLiveStats.CurrentEnergy == 0, player, false);
                            // The pet tutorial ends with the banner, on premium only.
                            if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial)
                            {
                                if (DebugFlags.IsPremiumPCVersion)
                                    TutorialManager.EndTutorial(player);
                            }
                        }
                    }


                }
            }

           

            // just incase
            if (HeroIsFinishedTurn)
            {
                // If the hero finished during the player's turn and is alive, the turn passes to
                // the enemies. A finished report while actions remain throws instead of handing
                // over.
                if (IsPlayerTurn)
                {
                    if (HeroManager.IsAlive())
                    {
                        if (HeroManager.herorenderer.turnstatus.HasActionsLeft())
                        {
                            throw new Exception("NoJose");
                        }
                        IsPlayerTurn = false;
                        
                        // Enemies start their turn before items get their enemy-turn start.
                        enemymanager.StartEnemyTurn(true, false);
                        itemsmanager.SartEnemyTurn();

                    }

                }
             






            }
           
            // The floor-name intro replaces the HUD update until it reports done, then it is
            // dropped and the HUD takes over.
            if (floorname!=null)
            {
                if (floorname.UpdateFloorName(DeltaTime, player))
                {
                    floorname = null;
                }
            }
            else
            {              

                // The HUD outputs gotopoints for tile holding, getNewCardDeck for a shuffle advert
                // request, and testAnm to open the map screen. Card play is enabled only on the
                // player's turn while the hero is not moving or attacking.
                HUDmanager.UpdatHUDManager(player, DeltaTime, out bool gotopoints, gameovermanager != null || advertretry != null, heromanager.deckmanager, out bool getNewCardDeck, IsPlayerTurn && !heromanager.IsMovingOrAttacking(), out bool testAnm, IsPlayerTurn, heromanager);
                if (testAnm)
                {
                    Rogue_mapscreenrenderer = new MapScreenManager(false, player, false);
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0.2f, 1, 0);
                }

                if (getNewCardDeck)
                {
                    // Shuffle adverts are flagged free while fewer than 3 free shuffles were used,
                    // and the click event is sent only for paid ones. The frame ends at once so
                    // the advert takes over next frame.
                    bool use = player.stats.FreeShuff.GetUnvallidatedValue() < 3;
                    tdadvertplayer = new TDAdvertPlayer(false, player, use);

                    if (player.stats.FreeShuff.GetUnvallidatedValue() >= 3 && !player.stats.ADisab())
                    {
                        AnnalyticsEvents.AdvertFunnel_ShuffleDeckClick(player);

                    }
                    player.livestats.AdForShuffle = true;
                    return;
                }
                if (specialroom == null)
                {
                    CurrentMapStatus.CheckForTileHold(DeltaTime, player, gotopoints);
                }

            }

            
            // Projectiles, particles, fog and the dark-dungeon overlay update last, after all turn
            // logic.
            projectilemanager.UpdateProjectileManager(DeltaTime);
            particlemanager.UpdateParticleManager(DeltaTime);
            fogmanager.UpdateFogManager(DeltaTime);
            darkdungeon.UpdateDarkDungeonManager(DeltaTime, heromanager);


            
        }

        /// <summary>
        /// Draws from back to front: fog, dungeon, pre-character particles, items, enemies and
        /// hero, particles, projectiles, status effects, darkness and HUD. Then come the floor name
        /// and pause, and the information popup, banner, revive offer, map screen, tutorial and
        /// advert on top.
        /// </summary>
        public void DrawGamePlayManager()
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                if (specialroom!=null)
                {
                    // On premium builds a special room can lock the camera to the play area
                    // centre, with Z set to 2.
                    if (specialroom.LockCamera())
                    {
                        Vector2 cameracenter = TileMath.GetPlayCenter();
                        Galvovio.WorldOriginandScale.X = cameracenter.X;
                        Galvovio.WorldOriginandScale.Y = cameracenter.Y;
                        Galvovio.WorldOriginandScale.Z = 2f;
                    }
                }
               


                dungeonlayout.PrePCDrawDungeonLayoutManager();
            }

            fogmanager.DrawFogManager();

            // A premium special room may suppress the normal dungeon draw; non-premium builds
            // always draw it.
            if (!DebugFlags.IsPremiumPCVersion || specialroom == null || !specialroom.BlockNormalDungeonDraw())
            {
                dungeonlayout.DrawDungeonLayoutManager();
            }

           

            particlemanager.PreCharacterDraw();


            // A special room draws in place of the combatants, and items are drawn only if it
            // still updates them.
            if (specialroom!=null)
            {
                specialroom.DrawSpecialRoomManager();
                if (specialroom.StillUpdateItems())
                {
                    itemsmanager.DrawItemsManager();
                }
            }
            else
            {
                itemsmanager.DrawItemsManager();

                // Enemies are drawn in two passes around the hero, each given the hero's lowest Y
                // and differing only in the final flag, so some are drawn behind the hero and some
                // in front.
                enemymanager.DrawEnemyManager(!IsPlayerTurn, false, true, heromanager.GetLowestY(), true);

                heromanager.DrawHeroManager(IsPlayerTurn, Rogue_mapscreenrenderer != null || gameovermanager != null, informationmanager.PopUpIsActive);

                enemymanager.DrawEnemyManager(!IsPlayerTurn, false, true, heromanager.GetLowestY(), false);
            }

           



            // Main particles are hidden while the game-over banner shows.
            if (gameovermanager == null)
            {
                particlemanager.DrawParticleManager(informationmanager.PopUpIsActive);

                
            }

            projectilemanager.DrawProjectileManager();
            statuseffect.DrawStatusEffectManager();
            darkdungeon.DrawDarkDungeonManager();
            if (specialroom == null)
            {
                HUDmanager.DrawHUDManager();

            }


            if (floorname!=null && specialroom==null)
            {
                floorname.DrawFloorName();
            }




            // The pause screen is drawn only without an end screen, an active popup or a capture
            // in progress.
            if (gameovermanager == null && advertretry==null)
            {
                if (informationmanager == null || !informationmanager.PopUpIsActive)
                {
                    if (HUDManager.captureHUD == null)
                    {
                        pausescreenmanager.DrawPauseScreenManager();
                    }
                }
            }
            // The information popup always draws, after the pause screen, so it appears above it.
            informationmanager.DrawInformationManager(AssetContainer.pointspritebatch03);

            if (gameovermanager != null)
            {
                // The banner follows the map screen's lerp while that screen is open and is fully
                // shown (1) otherwise.
                float Lerp = 1;

                if (Rogue_mapscreenrenderer != null)
                {
                    Lerp = Rogue_mapscreenrenderer.lerper.Value;
                }
                bool revive = false;

                // The banner's revive flag is true only for premium rogue Normal runs that are not
                // tracker runs.
                if (PlayerLiveStats.GameMode == GameType.Normal && !PlayerLiveStats.IsDoingTracker)
                {
                    if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
                    {
                        revive = true;
                    }
                }
                gameovermanager.DrawGameOverBanner(Lerp, revive);

            }

            if (advertretry != null)
            {
                advertretry.DrawAdvertRetryManager();
            }

            // The map screen draws above the banner and revive offer so it can slide over them.
            if (Rogue_mapscreenrenderer != null)
            {
                Rogue_mapscreenrenderer.DrawMapScreenManager();
            }

            TutorialManager.DrawTutorialManager();

            // The advert player draws last, over everything including the tutorial.
            if (tdadvertplayer!=null)
            {
                tdadvertplayer.DrawAdvertPlayer();
            }

        }

      



    }
}
