/*
 * Runs the scene outside the tower that comes before play. The constructor reads the tutorial
 * flags and build flags to choose which intro or cutscene to stage, starts its music and builds
 * either the tower exterior or a cutscene location. It also creates only the optional pieces the
 * player's state asks for: hero and door, hero buddy dialogue, sleeping guard, amulet, challenge
 * UI, and a realtime controller in premium PC builds. Whether that controller exists splits every
 * frame into two modes. With it, the controller drives the camera and layout. Without it, an
 * IGCText letterbox intro plays and the camera is hard-set with a lerped offset. Update moves on
 * to gameplay setup, or to a teleport, once the hero buddy starts its exit.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Camera;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.TowerIntro.Amulaet;
using DecksAndDungeons.TowerIntro.ChallengeAccept;
using DecksAndDungeons.TowerIntro.RealTime;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Camera;
using GalvoVio.Lerp;
using System.Collections.Generic;

namespace DecksAndDungeons.TowerIntro
{
    class TowerIntroManager
    {
        private DungeonLayoutManager dungeonlayout;
        private HeroAndDoor heroanddoor;
        private Microsoft.Xna.Framework.Vector3 CameraLoc;
        private Microsoft.Xna.Framework.Vector3 Extra;
        private SinLerper lerpr;
        private IGCText igctext;
        private TextButton tbutton;
        private ChallengeAcceptManager challengeUI;
        /// <summary>
        /// Counts seconds since the last tap. Every tap resets it to 0.
        /// </summary>
        private float MashTimer;
        /// <summary>
        /// Counts consecutive taps that each come within 0.7 seconds of the one before.
        /// </summary>
        private int MashCounter;
        /// <summary>
        /// Fade-in alpha for the skip button, from 0 to 1.
        /// </summary>
        private float BTNALphs;
        private bool BlockSkipButton;
        private HeroBuddy herobuddy;
        private SimpleEnemyRenderer sleepingguard;
        /// <summary>
        /// When true, no HeroAndDoor is built and the constructor leaves the camera where it is.
        /// </summary>
        private bool IsInGameCutScene;
        private ChallengeAcceptManager challengeaccept;
        private AmuletManager amulet;
        /// <summary>
        /// Only created in premium PC builds. When it is null, both Update and Draw take the
        /// non-realtime path.
        /// </summary>
        private TowerIntroRealTime towerintrorealtime;
        public TowerIntroManager(Player player)
        {
            // Created here so the cutscene branches below can add to it.
            if (player.livestats.SpokenByHero == null)
            {
                player.livestats.SpokenByHero = new List<int>();
            }
            if (DebugFlags.IsPremiumPCVersion)
            {
                towerintrorealtime = new TowerIntroRealTime();
            }
            IsInGameCutScene = false;
            player.livestats.premiumintro = false;
            // The else-if chain means only the first unfinished tutorial step is staged in each
            // construction.
            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroToOldMan] &&DebugFlags.IsUsingDirectControl)
            {
                GameFlags.SelectedDungeon = DungeonName.TowerIntoSkyIntro;
                PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroToOldMan] = true;
                towerintrorealtime.SelectedDungeonOnCreate = GameFlags.SelectedDungeon;
            }
            else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.APremiumBeginnung])
            {
                // Set even when the build has no rogue mode, so this happens on every first start
                // from this branch.
                player.livestats.MakeRogueData = true;
                if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
                {
                    player.livestats.premiumintro = true;
                    IsInGameCutScene = true;
                    player.livestats.IsPlayingCustomCutScene = true;
                    player.livestats.cutscenecharacter = CharacterType.OldAdventurer;
                    player.livestats.CutSceneText = new List<string>();
                    player.livestats.CutSceneText.Add("I have covered great distances to find you.");
                    player.livestats.CutSceneText.Add("Your lands are under siege from a terrible enemy, for whom destruction represents the natural order of things.");
                    player.livestats.CutSceneText.Add("You are the confluence between my realm and yours, and I must teach you to fight. You are the beacon.");
                    player.livestats.CutSceneText.Add("I think you have the wrong person.");
                    player.livestats.CutSceneText.Add("You saw the first tower break the earth. Look around you, this is is what the future holds if you follow the path of inaction.");
                    player.livestats.CutSceneText.Add("I can't even use a screwdriver without hurting myself.. I am really not cut out for this, I just want to go home.");
                    player.livestats.CutSceneText.Add("I am offering you no choice in this matter.");
                    // These are the zero-based positions of the two replies in the list above. The
                    // second branch does the same with 1 and 7.
                    player.livestats.SpokenByHero.Add(3);
                    player.livestats.SpokenByHero.Add(5);
                    towerintrorealtime.SetForOldAdventurer();
                }
                // The flag is marked and saved immediately, so the next construction moves on to
                // the following branch even if this scene is left part way.
                PlayerDir.PStats.TutorialsComplete[(int)TutorialType.APremiumBeginnung] = true;
                AnnalyticsEvents.StartedGameFromSplash(player);
                player.SaveThisPlayer(false, false);
            }
            else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.TIreward_2])
            {
                player.livestats.MakeRogueData = true;
                PlayerDir.PStats.TutorialsComplete[(int)TutorialType.TIreward_2] = true;
                if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
                {
                    player.livestats.premiumintro = true;
                    IsInGameCutScene = true;
                    player.livestats.IsPlayingCustomCutScene = true;
                    player.livestats.cutscenecharacter = CharacterType.OldAdventurer;
                    player.livestats.CutSceneText = new List<string>();
                    player.livestats.CutSceneText.Add("You can keep my weapon cards, you will be needing them to protect your home.");
                    player.livestats.CutSceneText.Add("I am not sure I am ready for this.");
                    player.livestats.CutSceneText.Add("You will do fine, just try to collect and breed monsters to fight by your side.");
                    player.livestats.CutSceneText.Add("Obtain better weapons, and customize and enhance your deck.");
                    player.livestats.CutSceneText.Add("One more thing before you go...");
                    player.livestats.CutSceneText.Add("Time passes slowly here, the world you are going back to isnt the same as the one you left.");
                    player.livestats.CutSceneText.Add("The horde have probably already started to reshape your land.");
                    player.livestats.CutSceneText.Add("But I have so many questions?");
                    player.livestats.CutSceneText.Add("There is no time, I will see you again soon enough.");
                    player.livestats.SpokenByHero.Add(1);
                    player.livestats.SpokenByHero.Add(7);
                    towerintrorealtime.SetForOldAdventurer();
                }
                PlayerDir.PStats.TutorialsComplete[(int)TutorialType.APremiumBeginnung] = true;
                AnnalyticsEvents.StartedGameFromSplash(player);
                player.SaveThisPlayer(false, false);
            }

            // Created after the branches above, so a custom cutscene flagged there leaves the
            // IGCText blocked.
            this.igctext = new IGCText(player);

            if (DebugFlags.IsPremiumPCVersion)
            {

                if (GameFlags.SelectedDungeon == DungeonName.TowerIntoSkyIntro)
                {
                    Audio.MusicManager.playsong(Audio.SongTitle.PC_QuietIntroNext, true, true);
                }
                else if (GameFlags.SelectedDungeon == DungeonName.IntroToOldMan ||
                    GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
                {
                    Audio.MusicManager.playsong(Audio.SongTitle.PCDrone05, true, true);
                    // The exit variant of the old man dungeon also marks the premium intro as
                    // finished.
                    if(GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
                    {
                        PlayerDir.PStats.TutorialsComplete[(int)TutorialType.FinishedPremiumIntro] = true;
                    }
                }
                else if (!DebugFlags.IsPremiumPCVersion)
                {
                    Audio.MusicManager.playsong(Audio.SongTitle.B201, true, true);
                }
            }
            else
            {
                Audio.MusicManager.playsong(Audio.SongTitle.G10, true, true);
            }

            // Builds the exterior first. A pending cutscene location below replaces it, and that
            // location is reset to None so it is used only once.
            this.dungeonlayout = Dungenerator.CreateTowerExterior(PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.PVP,
                PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.DailyVault);
            if (player.livestats.NRGCutScene)
            {
                this.amulet = new AmuletManager();
            }
            if (player.livestats.cutscenelocation != PlayerDir.CutSceneLocation.None)
            {
                this.IsInGameCutScene = true;

                this.dungeonlayout = Dungenerator.CreateCutSceneLocation(player.livestats.cutscenelocation, player.livestats.ForceStyle, player, Game1.Rnd);
                player.livestats.cutscenelocation = PlayerDir.CutSceneLocation.None;


            }

            if (player.livestats.ChallengeLevel)
            {
                this.challengeUI = new ChallengeAcceptManager(player, false, false);
            }
            // Replaces the shared gameplay camera manager, which is held in a static field.
            GamePlayManager.cameramanager = new DecksAndDungeons.GamePlay.Camera.CameraManager(false, false, false);

            float CU = 0f;


            if (!this.IsInGameCutScene)
            {
                // Only outside a cutscene does the camera snap to world origin X and a height
                // scaled by the screen ratio. CameraLoc is still stored either way, as the base
                // Update adds Extra to.
                GalvoVio.Camera.CameraManager.HardSetCameraPosition(new Microsoft.Xna.Framework.Vector3(Galvovio.WorldOriginandScale.X, 85f * Galvovio.ScreenRationReductionMultiplier.Y, 2f), false);
            }
            this.CameraLoc = Galvovio.WorldOriginandScale;

            if (!this.IsInGameCutScene)
            {
                this.heroanddoor = new HeroAndDoor(CU);
            }
            this.BlockSkipButton = false;
            this.lerpr = new SinLerper();
            // Update turns this lerp into a camera Y offset of 100 times its value. A custom
            // cutscene below swaps in an all-zero linear setup.
            this.lerpr.SetLerp(SinCurveType.PNP, 4f, 1f, 0f, true);
            if (player.livestats.IsPlayingCustomCutScene)
            {
                // In the daily vault, a cutscene starring Summer is cancelled and its text
                // cleared, but the HeroBuddy is still created.
                if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.DailyVault && player.livestats.cutscenecharacter == CharacterType.Summer)
                {
                    player.livestats.IsPlayingCustomCutScene = false;
                    player.livestats.CutSceneText = new List<string>();
                }
                this.herobuddy = new HeroBuddy(player, this.IsInGameCutScene, CU, towerintrorealtime != null);
                this.lerpr.SetLerp(SinCurveType.Linear, 0f, 0f, 0f, true);
                this.BlockSkipButton = this.herobuddy.cg != null;

            }
            if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.DailyVault)
            {
                this.sleepingguard = new SimpleEnemyRenderer(CharacterType.DemonGuard, true, 0, false);
                // The guard sits at tile (15, 0) and is only present in daily vault runs.
                this.sleepingguard.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(15, 0));
            }
            if (player.livestats.NextChallenge != null)
            {
                if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.Normal)
                {
                    this.challengeaccept = new ChallengeAcceptManager(player, false, false);
                }
            }

            if (towerintrorealtime != null)
            {
                // For the old adventurer scene the hero is hidden at first. Update unhides it once
                // the realtime controller locks until the end.
                if (towerintrorealtime.HasOldAdventurerCutScene)
                {
                    this.herobuddy.BlockHeroRender();
                }
            }
        }

        public void UpdateTowerIntroManager(Player player, float DeltaTime)
        {

            this.MashTimer += DeltaTime;
            bool onc = false;
            if (towerintrorealtime != null)
            {
                towerintrorealtime.UpdateTowerIntroRealTime(player, DeltaTime);
            }
            // Only one input consumer acts per frame, in this order: the challenge UI, then the
            // skip button, then tap counting.
            if (this.challengeUI != null)
            {
                this.challengeUI.UpdateDrawChallengeAccept(player, DeltaTime, false);
            }
            else if (this.tbutton != null)
            {

                // The button fades in at 3 per second and can't be clicked until fully opaque,
                // about a third of a second. At 60 frames per second that is roughly 20 frames.
                if (this.BTNALphs < 1f)
                {
                    this.BTNALphs += DeltaTime * 3f;
                    if (this.BTNALphs > 1f) { this.BTNALphs = 1f; }
                }
                else if (this.tbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f))
                {
                    // This press is passed on to HeroAndDoor later in the same frame.
                    onc = true;
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0.2f, 1f, 0f);
                }
            }
            else if (player.player.touchinput.ReleaseTapArray[0].X > 0f || player.inputmap.PressedThisFrame[0])
            {
                // A tap within 0.7 seconds of the previous one adds to the count, and a slower tap
                // resets it to 0. After a pause, the fifth tap in a quick run is the first to push
                // the count past 3.
                if (this.MashTimer < 0.7f)
                {
                    this.MashCounter++;
                }
                else
                {
                    this.MashCounter = 0;
                }
                this.MashTimer = 0f;
                if (MashCounter > 3)
                {
                    // The skip button is only offered when the hero buddy has no cg. In premium PC
                    // builds it is discarded at once, so the tap counting keeps going there.
                    if (this.herobuddy == null || this.herobuddy.cg == null)
                    {
                        this.tbutton = new TextButton(GalvoVio.Localization.Localization.GetText(445), 150f);
                        tbutton.AddControllerButton(ControllerButton.Start, false);
                        this.tbutton.vLocation = new Vector2(900f, 700f);
                        if (DebugFlags.IsPremiumPCVersion)
                        {
                            this.tbutton = null;
                        }
                    }

                }
            }
            if (towerintrorealtime == null)
            {
                // Without the realtime controller, the letterbox intro decides when the hero and
                // door start. It returns true on every frame after its bars pass 0.6.
                if (igctext.UpdateIGCText(DeltaTime, player))
                {
                    if (this.heroanddoor != null)
                    {
                        this.heroanddoor.Start();
                    }

                }
            }
            if (this.sleepingguard != null)
            {
                this.sleepingguard.UpdateSimpleEnemyRenderer(DeltaTime);
            }
            if (this.heroanddoor != null)
            {
                this.heroanddoor.UpdateHeroAndDoor(DeltaTime, player, onc);
            }


            if (this.amulet != null)
            {
                this.amulet.UpdateAmuletManager(DeltaTime);
            }



            this.lerpr.UpdateSinLerper(DeltaTime);
            // Extra is recomputed every frame. It is only applied to the camera in the
            // non-realtime branch below, but DrawHeroAndDoor receives it as well.
            this.Extra = new Microsoft.Xna.Framework.Vector3(0f, 100f * this.lerpr.CurrentValue, 0f);
            if (towerintrorealtime != null)
            {
                dungeonlayout.UpdateDungeonLayoutManager(DeltaTime);
                towerintrorealtime.UpdateCamera(DeltaTime);



                // Once the controller locks until the end, a conversation reactivates the buddy's
                // text a single time, guarded by HasReactivatedText. Otherwise the hero is made to
                // walk.
                if (towerintrorealtime.AUTO_REALTIMEMANAGERLOCKEDUNTILEND)
                {
                    if (towerintrorealtime.IsCutSceneConversation)
                    {
                        if (!towerintrorealtime.HasReactivatedText)
                        {
                            towerintrorealtime.HasReactivatedText = true;
                            herobuddy.ReactivateText();
                        }
                    }
                    else
                    {
                        heroanddoor.StartWalking();
                        heroanddoor.UpdateHeroAndDoor(DeltaTime, player, false);
                    }
                }
            }
            else
            {
                GalvoVio.Camera.CameraManager.HardSetCameraPosition(this.CameraLoc + this.Extra, false);
            }


            if (this.herobuddy != null)
            {
                bool AllowHeroBuddyUpdate = true;
                // With a realtime controller, the buddy is only updated after that lock. Reaching
                // it also makes the hero visible again.
                if (towerintrorealtime != null)
                {
                    if (towerintrorealtime.AUTO_REALTIMEMANAGERLOCKEDUNTILEND)
                    {
                        this.herobuddy.UnblockHeroRender();
                    }
                    else
                    {
                        AllowHeroBuddyUpdate = false;
                    }
                }
                if (AllowHeroBuddyUpdate)
                {
                    this.herobuddy.UpdateHeroBuddy(player, DeltaTime);
                    // When the buddy exits, the hero and door walk off if they exist. Otherwise
                    // the scene hands off to the next state.
                    if (this.herobuddy.StartedExit)
                    {
                        if (this.heroanddoor != null)
                        {
                            this.heroanddoor.StartWalking();
                        }
                        else
                        {
                            // Checking the next game state stops the fade from being restarted on
                            // later frames. No hand-off happens while a challenge UI is open.
                            if (Game1.GetNextGameState() != GAMESTATE.GamePlaySetUp && this.challengeUI == null)
                            {

                                // The old man dungeons teleport through the realtime controller
                                // instead of going to gameplay setup.
                                if (GameFlags.SelectedDungeon == DungeonName.IntroToOldMan ||
                                    GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
                                {
                                    this.towerintrorealtime.TeleportawayfromOldMan(this.herobuddy);
                                }
                                else
                                {
                                    Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                                    Game1.screenfade.BeginFade(true, 2.5f, -1f);
                                }

                            }
                        }
                    }
                }

            }

        }
        public void DrawTowerIntroManager()
        {
            // In the old man dungeons the buddy is drawn earlier, before the realtime overlay, and
            // this flag stops it being drawn again below.
            bool DrawHB = true;
            if (towerintrorealtime != null)
            {
                // The pre-draw step runs only while the eruption is active.
                if (towerintrorealtime.IsErupting)
                {
                    towerintrorealtime.PreDrawTowerIntroRealTime();
                }
                // The realtime Y location is the second argument here and the first in the later
                // pass. The hero, door and realtime effects are drawn between the two passes.
                dungeonlayout.DrawDungeonLayoutManagerInOverworld(-1f, towerintrorealtime.GetYLocation(), towerintrorealtime.GetFloorBlock(), false);

                if (this.heroanddoor != null)
                {
                    this.heroanddoor.DrawConsoleVersion(towerintrorealtime.AUTO_REALTIMEMANAGERLOCKEDUNTILEND);
                }
                if (GameFlags.SelectedDungeon == DungeonName.IntroToOldMan || GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
                {
                    if (herobuddy != null)
                    {
                        herobuddy.DrawHeroBuddy();
                        DrawHB = false;
                    }
                }

                this.towerintrorealtime.DrawTowerIntroRealTime();


                dungeonlayout.DrawDungeonLayoutManagerInOverworld(towerintrorealtime.GetYLocation(), -1f, 0, false);

            }
            else
            {
                dungeonlayout.DrawDungeonLayoutManager();
                if (this.heroanddoor != null)
                {
                    this.heroanddoor.DrawHeroAndDoor(this.Extra);
                }

            }
            if (towerintrorealtime == null)
            {
                // The letterbox text is hidden while a challenge UI is up.
                if (this.challengeUI == null)
                {
                    igctext.DrawIGCText();
                }

            }
            if (this.herobuddy != null)
            {
                if (DrawHB)
                {
                    herobuddy.DrawHeroBuddy();
                }

            }

            if (this.sleepingguard != null)
            {
                this.sleepingguard.WorldDrawSimpleEnemyRenderer(AssetContainer.pointspritebatch05);
            }
            if (this.amulet != null)
            {
                this.amulet.DrawAmuletManager();
            }


            // Overlays come last so they sit above the scene: the skip button, then the challenge
            // UI, then the realtime HUD.
            if (this.tbutton != null)
            {
                this.tbutton.DrawTextButton(Vector2.Zero, AssetContainer.pointspritebatch05, this.BTNALphs);
            }
            if (this.challengeUI != null)
            {
                this.challengeUI.DrawChallengeAccept();
            }
            if (towerintrorealtime != null)
            {
                towerintrorealtime.DrawRealTimeHUD();
            }
        }


    }
}
