namespace BrasaVel
{
    /// <summary>
    /// Switches for the social features; the game sets UsingFBfriendslist from its own flags.
    /// </summary>
    public class DebugFlags
    {
        public static bool UsingFBfriendslist = false;   // friends are taken from Facebook
        public static bool SkipServer = false;           // party queries are not sent
        public static bool Temp_HasFriendListLimit = true; // adding friends is held to the party limit
    }
}
