using DecksAndDungeons.Server;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons
{
    /// <summary>
    /// Compile-time switches for features, the build type and the server. They are read across the
    /// game, so changing one alters behaviour everywhere it is checked.
    /// </summary>
    class DebugFlags
    {
        /// <summary>
        /// TRUE only for Apple/Web Demo!
        /// </summary>
        internal static bool IsAppleDemoVersion = false;
        internal static bool UseNewCommonSystem = true;
        /// <summary>
        /// Zero-based: a value of 4 allows tower indices 0 to 4.
        /// </summary>
        internal static int MaxTower = 4; //No 1 indexing!


        internal static bool MusicDisabled = false;
        internal static bool SFXDisabled = false;

        internal static bool SaveGame = true;
        internal static bool LoadGame = true;

        internal static bool ShowDebuggingServerInfo = false;

        internal static bool IsUsingDirectControl = false;
        internal static bool UndoStuckCardInCatchTutorial = true; //If we want it to un-move a card that player put down and locked in during tutorial. 
        internal static bool AllowControllerHoldToMove = true; //Can turn off for easier versions or different difficeulties 

        internal static bool DisplayFPS = false; //SetToTrue for FPS

        internal static bool HasRogueMode = false;

        /// <summary>
        /// Controls the extra file listing and the extra texture and controller-sheet loading in
        /// AssetContainer.
        /// </summary>
        internal static bool IsPremiumPCVersion = false;
        public static bool SkipServer = false;
        internal static bool HasDailyLootDungeon = true;
        internal static bool ChangeShinyEventToAllTimeShinies_ONPC = false;

        internal static bool HasAttackAnimations = false;
        internal static bool IsPremiumPCVersionSteamDEMO = false;
        internal static bool HasPetSkills = false;
        internal static bool HasChallenges = true;
        internal static bool HasPVP = true;
        internal static bool UsePixBox = true;
        internal static bool HasFriendsList = true;
        internal static bool HasClans = true;

        internal static bool UseNewDrawLogic = true;//Change to true to hold down
        internal static bool GiveAsManyCards = false;

        internal static bool ShiftedCatch = true; //Original = false, Switch To = True for switch to kick in!

        internal static bool HasDeckManagement = true;
        internal static bool HasTracker = true;
        internal static bool AlwaysSHowProgress = true;
        internal static bool AlwaysPullBattleRecords = true;
        internal static bool hasadvertsforextraPVPTickets = true;
        internal static bool AddAldezoAboutPage = false;
        internal static bool HasSafety = true;
        internal static bool BlockFriendMonsterFeatures = false;
        internal static bool TempRemoveFBFriendAdd = true;

        /// <summary>
        /// Selects which server the game talks to.
        /// </summary>
        internal static Servers server = Servers.LIVE;
    }
}
