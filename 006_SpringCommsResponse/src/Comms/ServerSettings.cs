using System;

namespace Spring.Comms
{
    /// <summary>
    /// Where each named server is found. Every server points at this machine; only the port is a
    /// setting, read from SPRING_SERVER_PORT_NAME (e.g. SPRING_SERVER_PORT_TEST for "TEST"), else
    /// SPRING_SERVER_PORT, else DefaultPort.
    /// </summary>
    public static class ServerSettings
    {
        public const string Host = "127.0.0.1";
        public const int DefaultPort = 47810;

        public static int GetPort(string inServerName)
        {
            string setting = Environment.GetEnvironmentVariable("SPRING_SERVER_PORT_" + inServerName.ToUpperInvariant());
            if (string.IsNullOrEmpty(setting))
            {
                setting = Environment.GetEnvironmentVariable("SPRING_SERVER_PORT");
            }
            int port;
            if (!string.IsNullOrEmpty(setting) && int.TryParse(setting, out port))
            {
                return port;
            }
            return DefaultPort;
        }
    }
}
