using Spring.Comms;

namespace DecksAndDungeons.Server
{
    /// <summary>
    /// Owns the game's session with its server: Init connects to the chosen server (its port is
    /// a setting, see ServerSettings), the session is dropped while the app is in the background
    /// and started again when it comes back.
    /// </summary>
    class AdminCommManager
    {
        internal static readonly AdminCommManager Instance = new AdminCommManager();

        Player player;
        Servers server;
        bool Initialized = false;

        /// <summary>
        /// With DebugFlags.SkipServer no session is started.
        /// </summary>
        internal void Init(Player _player, Servers _server)
        {
            player = _player;
            server = _server;
            Initialized = true;
            if (!DebugFlags.SkipServer)
            {
                SpringCommManager.Singleton.StartSession(server.ToString());
            }
        }

        /// <summary>
        /// Before Init there is no session to stop.
        /// </summary>
        internal void OnAppPaused()
        {
            if (Initialized && !DebugFlags.SkipServer)
            {
                SpringCommManager.Singleton.ForceDisconnect();
            }
        }

        internal void OnAppResumed()
        {
            if (Initialized && !DebugFlags.SkipServer && !SpringCommManager.Singleton.IsSessionConnected)
            {
                SpringCommManager.Singleton.StartSession(server.ToString());
            }
        }
    }
}
