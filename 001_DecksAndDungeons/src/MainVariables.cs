/*
 * Static settings shared across the game: three server host strings, the social type handed to the
 * social manager, and the cloud save file name.
 */
namespace DecksAndDungeons
{
    class MainVariables
    {
        internal static string LIVE_SERVER_IP = "live-balancer.example";
        internal static string TEST_SERVER_IP = "test-server.example";
        internal static string LOCAL_SERVER_IP = "192.168.1.164";

        internal static Spring.Comms.SocialType ThisGame = Spring.Comms.SocialType.TRCTest;

        internal static string CloudSaveFile = "SPRINGTEMPLATE_CLOUD";

    }
}
