/*
 * Runs the tutorials as one static state machine: ActiveTutorial names the lesson in progress, a
 * matching static field holds its object, and finished lessons are flagged in
 * PlayerDir.PStats.TutorialsComplete, indexed by casting TutorialType to int.
 * InitializeGamePlayManager picks a lesson when a battle starts and EnteredOverworld picks one on
 * reaching the overworld, each walking that array in a fixed order. Each frame
 * UpdateTutorialManager and DrawTutorialManager dispatch on ActiveTutorial to the live object;
 * when it reports done, the update nulls it, flags it complete and sends an analytics event. Other
 * methods pass game events to the active lesson.
 */
using System;
using System.Linq;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Tutorials.Special;
using DecksAndDungeons;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Overworld;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using DecksAndDungeons.Items;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Audio;
using System.Xml.Schema;
using System.Runtime.ConstrainedExecution;
using static System.Net.Mime.MediaTypeNames;

namespace DecksAndDungeons
{
    class TutorialManager
    {
        /// <summary>
        /// Set only by EndTutorial when the pet-monster lesson ends; nothing in this class clears
        /// it again.
        /// </summary>
        internal static bool WasTutorial = false;
        /// <summary>
        /// Drives every dispatch below. None matches no branch, so nothing is updated or drawn,
        /// while the Count checks in the update, draw and event methods act as an off switch.
        /// </summary>
        internal static TutorialType ActiveTutorial = TutorialType.None;

        /// <summary>
        /// Lives only while the first-room lesson runs; the update nulls it when that lesson ends.
        /// </summary>
        internal static FirstLevelTutorial firstlevel;


       
        /// <summary>
        /// Both weapons and catching lessons are CatchAMonster objects, built by StartTutorial with
        /// false and true; ActiveTutorial decides which one is stepped.
        /// </summary>
        internal static CatchAMonster LearnWeapons_NEW;
        internal static CatchAMonster CatchAMonsterNew;
        /// <summary>
        /// These lesson objects are created when their lesson starts and nulled when it ends;
        /// update and draw call most of them without a null check, so ActiveTutorial must only name
        /// a lesson whose field is set.
        /// </summary>
        internal static GoToSecondBattle GotoSecondBattle = null;
        internal static KeepAndUseMonster keepAndUseMonster = null;
        internal static DoFirstCardDraw dofirstcarddraw = null;
        internal static TeachPills teachpills = null;
        internal static PetMonsterIntro petmonsterintro = null;
        

        /// <summary>
        /// Chooses the screen after the touch-to-start screen. A player who has not beaten the
        /// first room goes to the tower intro unless direct control is on; with direct control on
        /// the premium PC build they go to the home house with the family intro; everyone else,
        /// including direct control without the premium build, goes to the overworld. The click
        /// sound plays in every case.
        /// </summary>
        public static void TryToExitTouchToStartSCreen()
        {

            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.BeatenFirstRoom] && !DebugFlags.IsUsingDirectControl)
            {              
                Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);


            }
            else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.BeatenFirstRoom] && DebugFlags.IsUsingDirectControl && DebugFlags.IsPremiumPCVersion)
            {
                       
                GameFlags.TownIntroWithFamily = true;
                GameFlags.IsPremiumNight = true;
                Game1.SetNextGameState(GAMESTATE.HomeHouseSetUp);

            }
            else
            {

                Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
            }


            SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0f, 0.5f, 0f);

        }

        /// <summary>
        /// Starts the pills lesson directly rather than through StartTutorial, which throws for
        /// this type; UpdateTutorialManager finishes it.
        /// </summary>
        internal static void StartPills()
        {
            teachpills = new TeachPills();
            ActiveTutorial = TutorialType.HasTaightPills;

        }

        /// <summary>
        /// During the first-room lesson a kill resets ForceThisCard to -1, the same value every
        /// flag reset in this class uses; in other lessons the call does nothing.
        /// </summary>
        internal static void KilledAMonster()
        {
            if (ActiveTutorial == TutorialType.BeatenFirstRoom)
            {
                FeatureFlags.ForceThisCard = -1;
            }


        }


        /// <summary>
        /// Blocks opening the info view during the first-room, second-battle and weapons lessons;
        /// every other state, None included, allows it.
        /// </summary>
        internal static bool CheckCanOpenInfo()
        {
            if (ActiveTutorial == TutorialType.BeatenFirstRoom) return false;
            if (ActiveTutorial == TutorialType.GoingToSecondBattle) return false;
            if (ActiveTutorial == TutorialType.IntroducingWeapons_New) return false;
            return true;
        }

        /// <summary>
        /// Called as a battle starts. It first resets every gameplay feature flag so nothing a
        /// previous lesson blocked carries over, then closes a pending keep-and-use lesson, then
        /// starts at most one lesson by checking the completion array in order.
        /// </summary>
        internal static void InitializeGamePlayManager(Player player)
        {
            FeatureFlags.ForceThisCard = -1;
            FeatureFlags.SkipAllEnemyTurns = false;
            FeatureFlags.BlockPlayerMovement = false;
            FeatureFlags.InGameShuffleBttonBlocked = false;
            FeatureFlags.InGameDungeonProgressUIBlocked = false;
            FeatureFlags.InGameStaminaDisabled = false;
            FeatureFlags.InGameCardsDisabled = false;
            FeatureFlags.BlockQuitGame = false;


            // The keep-and-use lesson is never finished by the update loop, so it is closed here
            // at the next battle start and reported to analytics; its completion flag is not set
            // here.
            if (keepAndUseMonster != null)
            {
                keepAndUseMonster.EndThis();
                keepAndUseMonster = null;
                ActiveTutorial = TutorialType.None;

                AnnalyticsEvents.CompletedTutorial04B_(player);
            }



            // Lessons run in this order: first room, then weapons, then either the pet-monster
            // lesson (ShiftedCatch off) or catching a pet followed by the pet-monster lesson
            // (ShiftedCatch on).
            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.BeatenFirstRoom])
            {
                AnnalyticsEvents.Tutorial_SartedGame(player);

                ActiveTutorial = TutorialType.BeatenFirstRoom;
              
                firstlevel = new FirstLevelTutorial();

            }
            else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroducingWeapons_New])
            {
                // Reaching the weapons battle means the second-battle walk is done, so it is
                // flagged complete and ended before the weapons lesson starts.
                if (GotoSecondBattle != null)
                {
                    PlayerDir.PStats.TutorialsComplete[(int)TutorialType.GoingToSecondBattle] = true;
                    GotoSecondBattle.EndThis();
                    GotoSecondBattle = null;
                }

              
                // Example: first room flagged done, weapons not, so this branch runs whatever
                // ShiftedCatch or the win count says.
                StartTutorial(TutorialType.IntroducingWeapons_New, player);
            }
            else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.CatchAPet_New] && DebugFlags.ShiftedCatch && player.stats.BattlesWon >= 2)
            {
                // START WITH THE CATCH A PET TUTORIAL
                StartTutorial(TutorialType.CatchAPet_New, player);
            }
            else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PetMonsterTutorial] && ActiveTutorial == TutorialType.None && !DebugFlags.ShiftedCatch)
            {
                //START WITH THE PET MONSTER TUTORIAL
                if (petmonsterintro == null)
                {
                    StartTutorial(TutorialType.PetMonsterTutorial, player);
                }
            }
            else if (PlayerDir.PStats.TutorialsComplete[(int)TutorialType.CatchAPet_New] && ActiveTutorial == TutorialType.None && DebugFlags.ShiftedCatch && !PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PetMonsterTutorial])
            {
                // trigger the pet monster  tutorial after you completed the catch  a  pet first
                if (petmonsterintro == null)
                {
                    // With ShiftedCatch on, catching already flagged done and no lesson active,
                    // the pet-monster lesson starts here; the null check keeps an existing intro
                    // from being rebuilt.
                    petmonsterintro = new PetMonsterIntro(player);
                    ActiveTutorial = TutorialType.PetMonsterTutorial;
                }


            }
           
            else if (!PlayerDir.PStats.TutorialsComplete[(int)  TutorialType.CatchAPet_New] && !PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PetMonsterTutorial] && ActiveTutorial == TutorialType.None && DebugFlags.ShiftedCatch && player.stats.BattlesWon > 3)
            {
                if (petmonsterintro == null)
                {
                    petmonsterintro = new PetMonsterIntro(player);
                    ActiveTutorial = TutorialType.PetMonsterTutorial;
                }
            }



            if (keepAndUseMonster != null)
            {
                keepAndUseMonster.EndThis();
                keepAndUseMonster = null;
                ActiveTutorial = TutorialType.None;

                AnnalyticsEvents.CompletedTutorial04B_(player);
            }




        }

        /// <summary>
        /// Passes a damage event to the weapons or catching lesson; in any other state it does
        /// nothing.
        /// </summary>
        internal static void TryDoDamage(CharacterType charactertype)
        {
            if (ActiveTutorial != TutorialType.Count)
            {
                if (ActiveTutorial == TutorialType.IntroducingWeapons_New)
                {
                    LearnWeapons_NEW.TryDoDamage(charactertype);
                }else if (ActiveTutorial == TutorialType.CatchAPet_New)
                {
                   CatchAMonsterNew.TryDoDamage(charactertype);
                }

                


            }

        }

        /// <summary>
        /// Tells the active weapons, catching or pet-monster lesson that a level was beaten; only
        /// the pet intro is null-checked.
        /// </summary>
        internal static void StartGamePlay(Player player)
        {
            if (ActiveTutorial != TutorialType.Count)
            {
               
                if (ActiveTutorial == TutorialType.IntroducingWeapons_New)
                {

                    LearnWeapons_NEW.BeatLevel(player);

                }
                if (ActiveTutorial == TutorialType.CatchAPet_New)
                {

                    CatchAMonsterNew.BeatLevel(player);
                }
                if (ActiveTutorial == TutorialType.PetMonsterTutorial)
                {
                    if (petmonsterintro != null)
                    {
                        petmonsterintro.BeatLevel();
                    }
                }
            }
        }


        /// <summary>
        /// Called on reaching the overworld. Returns true only when it has itself switched
        /// Game1.gamestate to the tracker home setup; every other path returns false. A pet-monster
        /// lesson still running is closed first through EndTutorial.
        /// </summary>
        internal static bool EnteredOverworld(Player player)
        {
            // check if we were in the pet monster explenation
            if (ActiveTutorial == TutorialType.PetMonsterTutorial)
            {
                TutorialManager.EndTutorial(player);

            }
            // On the premium PC build, until the PC tutorial is flagged complete, only the family
            // town intro flag is set and every other overworld lesson is skipped.
            if (DebugFlags.IsPremiumPCVersion && PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PC_TutorialComplete] == false)
            {
                GameFlags.TownIntroWithFamily = true; 

                return false;
            }

            // Example: a player back from the first room with weapons not done gets the
            // second-battle walk; if weapons are already done, the walk is simply flagged complete
            // without running.
            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.GoingToSecondBattle])
            {
                if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroducingWeapons_New])
                {
                    GotoSecondBattle = new GoToSecondBattle();
                    ActiveTutorial = TutorialType.GoingToSecondBattle;


                }
                else
                {
                    PlayerDir.PStats.TutorialsComplete[(int)TutorialType.GoingToSecondBattle] = true;


                }

            }
            else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.EquipFreshMonster] && player.livestats.capturedmonsters.Count > 0 && player.homelayout.GetEmptyMonsterPens(player, CharacterType.Gonky, out int Garbage) > 0)
            {
                // Needs at least one captured monster and a Gonky pen count above zero; the
                // premium build flags this lesson done instead of running it.
                if (DebugFlags.IsPremiumPCVersion)
                {
                    PlayerDir.PStats.TutorialsComplete[(int)TutorialType.EquipFreshMonster] = true;
                }
                else
                {
                    keepAndUseMonster = new KeepAndUseMonster();
                    ActiveTutorial = TutorialType.EquipFreshMonster;
                }

            }
            else
            {
                // Having caught a ResidentEye at least once counts as finishing the equip lesson,
                // so the player is not sent through it later.
                if (player.petmonsters.HasCaughtThisArLeastOnce(CharacterType.ResidentEye))
                {
                    PlayerDir.PStats.TutorialsComplete[(int)TutorialType.EquipFreshMonster] = true;

                }

                if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.DoFirstCardDraw])
                {
                    // Card draw starts only with no captured monsters and at least 7 battles won:
                    // 0 monsters and 7 wins starts it, 1 monster or 6 wins does not.
                    if (player.livestats.capturedmonsters.Count <= 0 && player.stats.BattlesWon >= 7)
                    {
                        if (DebugFlags.IsPremiumPCVersion)
                        {
                            PlayerDir.PStats.TutorialsComplete[(int)TutorialType.DoFirstCardDraw] = true;
                        }
                        else
                        {
                            dofirstcarddraw = new DoFirstCardDraw(player);
                            ActiveTutorial = TutorialType.DoFirstCardDraw;
                        }
                    }

                }
                else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.RevealedTracker] && ActiveTutorial == TutorialType.None && player.stats.BattlesWon > 12)
                {

                    // The tracker reveal needs no active lesson and more than 12 wins, so 13 at
                    // least; non-premium builds jump straight to the tracker home setup and return
                    // true.
                    if (DebugFlags.IsPremiumPCVersion)
                    {
                        PlayerDir.PStats.TutorialsComplete[(int)TutorialType.RevealedTracker] = true;
                    }
                    else
                    {
                        ActiveTutorial = TutorialType.RevealedTracker;
                        Game1.gamestate = GAMESTATE.TrackerHomeSetUp;
                        return true;
                    }
                }
            }

            if (ActiveTutorial == TutorialType.PetMonsterTutorial)
            {
                PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PetMonsterTutorial] = true;
            }
            return false;
        }

        /// <summary>
        /// Per-frame step for the active lesson. Lessons whose update returns true are finished
        /// here; the second-battle, equip and pet-monster lessons are only stepped and are closed
        /// by InitializeGamePlayManager or EndTutorial. DeltaTime is passed by ref, so the
        /// first-room, weapons and catching lessons can change the frame delta the caller goes on
        /// to use.
        /// </summary>
        internal static  void UpdateTutorialManager(ref float DeltaTime, Player player)
        {
            if (ActiveTutorial != TutorialType.Count)
            {
                if (ActiveTutorial == TutorialType.BeatenFirstRoom)
                {
                    //START THE BASIC INPUT TUTORIAL
                    if (firstlevel != null && firstlevel.UpdateFirstLevelTutorial(ref DeltaTime, player))
                    {
                        // Only a win flags the room complete, so after a loss
                        // InitializeGamePlayManager starts the first-room lesson again at the next
                        // battle.
                        if (FirstLevelTutorial.WasWin)
                        {
                            PlayerDir.PStats.TutorialsComplete[(int)TutorialType.BeatenFirstRoom] = true;
                            PlayerDir.PStats.TutorialsComplete[(int)TutorialType.BeatenFirstRoom] = true;
                        }
                        // Whatever the outcome, the restrictions the lesson imposed are lifted
                        // here.
                        FeatureFlags.BlockPlayerRotation = false;
                        FeatureFlags.BlockEnemyMovementAndAttacks = false;
                        FeatureFlags.DrawPointerAtCard = false;
                        FeatureFlags.BlockAttacks = false;
                        FeatureFlags.ForceThisCard = -1;


                        // special tutorial for pc
                        if (!DebugFlags.IsPremiumPCVersion)
                        {
                            // On the premium PC build ActiveTutorial stays BeatenFirstRoom after
                            // firstlevel is nulled; the null check above and the ?. in
                            // DrawTutorialManager keep that state from calling into a missing
                            // object.
                            ActiveTutorial = TutorialType.None;
                        }

                        AnnalyticsEvents.CompletedTutorial01_(player);

                        firstlevel = null;

                    }

                }

                 else if (ActiveTutorial == TutorialType.IntroducingWeapons_New)
                {
                    if (LearnWeapons_NEW.UpdateCatchAMonster(ref DeltaTime, player))
                    {

                        // The weapons lesson is marked complete with ShiftedCatch on or off, so
                        // InitializeGamePlayManager moves on to the next lesson.
                        PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroducingWeapons_New] = true;

                        LearnWeapons_NEW = null;
                        ActiveTutorial = TutorialType.None;
                        firstlevel = null;

                        AnnalyticsEvents.CompletedTutorial03_(player);

                        FeatureFlags.BlockPlayerRotation = false;
                    }
                }

                else if (ActiveTutorial == TutorialType.CatchAPet_New)
                {

                    // Same finish as the weapons lesson, but no analytics event is sent.
                    if (CatchAMonsterNew.UpdateCatchAMonster(ref DeltaTime, player))
                    {
                        PlayerDir.PStats.TutorialsComplete[(int)TutorialType.CatchAPet_New] = true;


                        CatchAMonsterNew = null;
                        ActiveTutorial = TutorialType.None;
                        firstlevel = null;

                        FeatureFlags.BlockPlayerRotation = false;
                    }
                }

                else if (ActiveTutorial == TutorialType.GoingToSecondBattle)
                {
                    // Its return value is ignored; InitializeGamePlayManager ends this lesson and
                    // flags it complete when the weapons battle begins.
                    GotoSecondBattle.UpdateGoToSecondBattle(ref DeltaTime, player);

                }

                else if (ActiveTutorial == TutorialType.EquipFreshMonster)
                {
                    // Ended by InitializeGamePlayManager at the next battle start.
                    keepAndUseMonster.UpdateKeepAndUseMonster(DeltaTime, player);
                }
                else if (ActiveTutorial == TutorialType.DoFirstCardDraw)
                {
                    if (dofirstcarddraw.UpdateDoFirstCardDraw(DeltaTime, player))
                    {
                        dofirstcarddraw.EndThis();
                        dofirstcarddraw = null;
                        PlayerDir.PStats.TutorialsComplete[(int)TutorialType.DoFirstCardDraw] = true;
                        AnnalyticsEvents.CompletedTutorial05_(player);

                        // Saves straight after the card draw is flagged done, so the completion is
                        // stored with the player.
                        player.SaveThisPlayer(false, false);


                        ActiveTutorial = TutorialType.None;

                    }
                }


                else if (ActiveTutorial == TutorialType.HasTaightPills)
                {
                    if (teachpills.UpdateTeachPills(DeltaTime, player))
                    {
                        teachpills= null;
                        ActiveTutorial = TutorialType.None;
                        PlayerDir.PStats.TutorialsComplete[(int)TutorialType.HasTaightPills] = true;

                        AnnalyticsEvents.CompletedTutorialTEachPills_(player);

                    }
                }
                else if (ActiveTutorial == TutorialType.PetMonsterTutorial)
                {
                    // Ended by EndTutorial, which EnteredOverworld calls.
                    petmonsterintro.UpdatePetMonsterIntro( player , DeltaTime);
                }
            }

        }

        /// <summary>
        /// Starts one of three lessons by building its object and setting ActiveTutorial; any other
        /// type throws, so the first-room, second-battle, equip, card-draw and pills lessons are
        /// started by their own code paths.
        /// </summary>
        internal static void StartTutorial(TutorialType tutorialtype , Player player)
        {
            switch (tutorialtype)
            {
               
                case TutorialType.IntroducingWeapons_New:
                    ActiveTutorial = TutorialType.IntroducingWeapons_New;

                    // Starting the weapons lesson is what reports CompletedTutorial02_.
                    AnnalyticsEvents.CompletedTutorial02_(player);

                    LearnWeapons_NEW = new CatchAMonster(player , false);// a new tutorial version of catch a monster which teaches the player about the weapons

                    break;

                case TutorialType.CatchAPet_New:
                    ActiveTutorial = TutorialType.CatchAPet_New;

                       CatchAMonsterNew = new CatchAMonster(player , true);


                    break;
                case TutorialType.PetMonsterTutorial:
                    petmonsterintro = new PetMonsterIntro(player);
                    ActiveTutorial = TutorialType.PetMonsterTutorial;
                    break;

                default:
                    throw new Exception("MISSED IT");

            }
        }


        /// <summary>
        /// Acts only when the pet-monster lesson is active; otherwise the call does nothing. It
        /// lifts the flags that lesson set, flags it complete and sets WasTutorial.
        /// </summary>
        internal static void EndTutorial(Player player)
        {
            if (ActiveTutorial == TutorialType.PetMonsterTutorial)
            {
                WasTutorial = true;

                petmonsterintro = null;

                FeatureFlags.InGameShuffleBttonBlocked = false;
                TutorialManager.ActiveTutorial = TutorialType.None;
                FeatureFlags.BlockPlayerRotation = false;
                FeatureFlags.BlockQuitGame = false;
                FeatureFlags.BlockPlayerMovement = false;
                FeatureFlags.InGameCardsDisabled = false;
                FeatureFlags.SkipAllEnemyTurns = false;
                PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PetMonsterTutorial] = true;

                AnnalyticsEvents.CompletedTutorialo6_UsingPet(player);

                FeatureFlags.BlockEnemyMovementAndAttacks = false;
            }

        }

        /// <summary>
        /// Draws the active lesson with the same dispatch as the update; only firstlevel is
        /// null-checked, since it can be null while BeatenFirstRoom is still active.
        /// </summary>
        internal static void DrawTutorialManager()
        {
            if (ActiveTutorial != TutorialType.Count)
            {
                if (ActiveTutorial == TutorialType.BeatenFirstRoom)
                {


                    firstlevel?.DrawFirstLevelTutorial();


                }

                 else if (ActiveTutorial == TutorialType.IntroducingWeapons_New)
                {
                    LearnWeapons_NEW.DrawCatchAMonster();
                }

                else if (ActiveTutorial == TutorialType.GoingToSecondBattle)
                {
                    GotoSecondBattle.DrawGoToSecondBattle();

                }
                else if (ActiveTutorial == TutorialType.CatchAPet_New)
                {
                    CatchAMonsterNew.DrawCatchAMonster();
                }

                else if (ActiveTutorial == TutorialType.EquipFreshMonster)
                {
                    keepAndUseMonster.DrawKeepAndUseMonster();
                }
                else if (ActiveTutorial == TutorialType.DoFirstCardDraw)
                {
                    dofirstcarddraw.DrawDoFirstCardDraw();
                }


                else if (ActiveTutorial == TutorialType.HasTaightPills)
                {
                    teachpills.DrawTeachPills();
                }else if (ActiveTutorial == TutorialType.PetMonsterTutorial)
                {

                    petmonsterintro.DrawPetMonsterIntro();
                }
            }
        }

    }
}
