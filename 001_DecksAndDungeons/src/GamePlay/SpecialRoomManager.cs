/*
 * Holds one special-room controller, chosen by room type, and passes the per-frame update and draw
 * calls to it. The constructor nulls every controller field and then creates exactly one. Any type
 * not matched falls back to a chest room, so every later method finds the active room by testing
 * which field is non-null. LockCamera, BlockNormalDungeonDraw and StillUpdateItems let the caller
 * adjust the camera, dungeon drawing and item updates around the active room. The two static
 * helpers handle boss behaviour during combat and need no instance.
 */
using DecksAndDungeons.GamePlay.BossData;
using DecksAndDungeons.GamePlay.ChestRoom;
using DecksAndDungeons.GamePlay.Enemies;
using DecksAndDungeons.GamePlay.SpecialRooms;
using DecksAndDungeons.GamePlay.SpecialRooms.ChallengeRoom;
using DecksAndDungeons.GamePlay.SpecialRooms.DeadMansChoice;
using DecksAndDungeons.GamePlay.SpecialRooms.LinkGate;
using DecksAndDungeons.GamePlay.SpecialRooms.PrisonerRoom;
using DecksAndDungeons.GamePlay.SpecialRooms.RespawnPet;
using DecksAndDungeons.GamePlay.SpecialRooms.RideExitLift;
using DecksAndDungeons.GamePlay.SpecialRooms.Shop;
using DecksAndDungeons.GenericUI.TopBarUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;
namespace DecksAndDungeons.GamePlay
{
    class SpecialRoomManager
    {
        BossIntroCutSceneManager bossintro;
        public ChestRoomManager chestroom;
        CurrencyDisplay Coins;
        ChallengeRoomManager challengeroom;
        public RogueShopManager shopmanager;
        public LinkGateManager linkgatemanager;
        DeadMansChoiceManager deadmanschoicemanager;
        LiftToExitTransition lifttoexitmanager;
        /// <summary>
        /// Kept so StillUpdateItems can answer from the room type rather than from which controller
        /// field is set.
        /// </summary>
        SPECIALROOMTYPE specialroomtype;
        PrisonerRoomManager prisonerroommanager;
        RespawnPetRoomManager respawnpetroommanager;
        public SpecialRoomManager(SPECIALROOMTYPE _specialroomtype, Player player)
        {
            specialroomtype = _specialroomtype;
            // Every controller starts null because update and draw treat the non-null field as the
            // active room.
            challengeroom = null;
            shopmanager = null;
            chestroom = null;
            linkgatemanager = null;
            lifttoexitmanager = null;
            deadmanschoicemanager = null;
            bossintro = null;
            prisonerroommanager = null;
            if (specialroomtype == SPECIALROOMTYPE.ChallengeRoom)
            {
                challengeroom = new ChallengeRoomManager(player);
            }
            else if (specialroomtype == SPECIALROOMTYPE.Shop)
            {
                shopmanager = new RogueShopManager();
            }
            else if (specialroomtype == SPECIALROOMTYPE.BossIntro)
            {
                bossintro = new BossIntroCutSceneManager(player);
            }
            else if (specialroomtype == SPECIALROOMTYPE.LinkGate)
            {
                linkgatemanager = new LinkGateManager(player);
            }
            else if (specialroomtype == SPECIALROOMTYPE.DeadMansChoice)
            {
                deadmanschoicemanager = new DeadMansChoiceManager(player);
            }
            else if (specialroomtype == SPECIALROOMTYPE.PrisonerLevel)
            {
                prisonerroommanager = new PrisonerRoomManager(player);
            }
            else if (specialroomtype == SPECIALROOMTYPE.RideLiftOutOfLevel)
            {
                lifttoexitmanager = new LiftToExitTransition();
            }
            else
            {
                // Every type not matched above gets a chest room, so chestroom is set whenever no
                // other branch ran. The final else in both update and draw relies on this.
                chestroom = new ChestRoomManager(player);
            }
        }
        /// <summary>
        /// True for the shop, dead man's choice and boss intro rooms; every other room leaves the
        /// camera free.
        /// </summary>
        public bool LockCamera()
        {
            if (shopmanager != null || deadmanschoicemanager != null || bossintro != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only the shop replaces the normal dungeon rendering.
        /// </summary>
        public bool BlockNormalDungeonDraw()
        {
            if (shopmanager != null)
            {
                return true;
            }
            return false;
        }
        internal static void UpdateSpecialRoomDuringCombat(EnemyManager enemymanager, Player player)
        {
            SpecialBosses.UpdateBossSpecial(enemymanager, player);
        }
        /// <summary>
        /// All four conditions must hold: a boss run, the premium PC build, rogue mode, and no
        /// tracker run in progress.
        /// </summary>
        internal static bool DoUpdatesOnEnemies(Player player)
        {
            if (player.livestats.DoBoss && DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && !PlayerDir.PlayerLiveStats.IsDoingTracker)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the active controller's result. Both out flags are assigned first so every
        /// return path leaves them set. DoNotEndLevel is raised only for the boss intro, and
        /// IsGoingToNewFloor only when the lift transition reports completion.
        /// </summary>
        public bool UpdateSpecialRoomManager(float DeltaTime, Player player, out bool DoNotEndLevel, out bool IsGoingToNewFloor)
        {
            IsGoingToNewFloor = false;
            DoNotEndLevel = false;
            if (challengeroom != null)
            {
                return challengeroom.UpdateChallengeRoomManager(DeltaTime, player);
            }
            if (bossintro != null)
            {
                DoNotEndLevel = true;
                return bossintro.UpdateBossIntroCutScene(DeltaTime, player);
            }
            if (shopmanager != null)
            {
                return shopmanager.UpdateRogueShopManager(DeltaTime, player);
            }
            if (linkgatemanager != null)
            {
                return linkgatemanager.UpdateLinkGateManager(DeltaTime, player);
            }
            if (deadmanschoicemanager != null)
            {
                return deadmanschoicemanager.UpdateDeadMansChoiceManager(DeltaTime, player);
            }
            // The prisoner and lift rooms pass on only a true result; while their update returns
            // false, control reaches the final return false.
            if (prisonerroommanager != null)
            {
                if (prisonerroommanager.UpdatePrisonerRoomManager(player, DeltaTime))
                {
                    return true;
                }
            }
            else if (lifttoexitmanager != null)
            {
                if (lifttoexitmanager.UpdateLiftToExitTransition(player, DeltaTime))
                {
                    IsGoingToNewFloor = true;
                    return true;
                }
            }
            else
            {
                return chestroom.UpdateChestRoomManager(DeltaTime, player);
            }
            return false;
        }
        /// <summary>
        /// Item updates continue only while riding the lift out of the level.
        /// </summary>
        public bool StillUpdateItems()
        {
            return (specialroomtype == SPECIALROOMTYPE.RideLiftOutOfLevel);
        }
        /// <summary>
        /// Draws the one active controller. Only one field is non-null after construction, so the
        /// order of the tests, which differs slightly from the update, does not change which
        /// controller is drawn.
        /// </summary>
        public void DrawSpecialRoomManager()
        {
            if (challengeroom != null)
            {
                challengeroom.DrawChallengeRoomManager();
                return;
            }
            else if (bossintro != null)
            {
                bossintro.DrawBossIntroCutScene();
                return;
            }
            else if (shopmanager != null)
            {
                shopmanager.DrawRogueShopManager();
                return;
            }
            else if (linkgatemanager != null)
            {
                linkgatemanager.DrawLinkGateManager();
            }
            else if (deadmanschoicemanager != null)
            {
                deadmanschoicemanager.DrawDeadMansChoiceManager();
            }
            else if (lifttoexitmanager != null)
            {
                lifttoexitmanager.DrawLiftToExitTransition();
                return;
            }
            else if (prisonerroommanager != null)
            {
                prisonerroommanager.DrawPrisonerRoomManager();
            }
            else
            {
                chestroom.DrawChestRoomManager();
            }
        }
    }
}
