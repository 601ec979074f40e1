namespace DecksAndDungeons.Utils
{
    /// <summary>
    /// Hands the player's save to the social panel's cloud save and takes one back from it. A save
    /// taken from the cloud restarts the game at the splash, which then skips the setup already
    /// done (JustLoadedFromCloud).
    /// </summary>
    class CloudSaveUtil
    {
        internal static bool JustLoadedFromCloud = false;
        internal static Player REF_player;

        /// <summary>
        /// The whole save as a string, in the same format as the save file.
        /// </summary>
        internal static string GetCloudSave()
        {
            return REF_player.SaveThisPlayer(true);
        }

        /// <summary>
        /// The loaded save is written to the save file at once, then the game restarts.
        /// </summary>
        internal static void LoadFromCloud(string SaveString)
        {
            REF_player.LoadThisPlayerFromCloudSave(SaveString);
            REF_player.SaveThisPlayer();
            JustLoadedFromCloud = true;
            Game1.SetNextGameState(GAMESTATE.SplashScreenSetUp);
            Game1.ForceSwitchToNextGameState = true;
        }
    }
}
