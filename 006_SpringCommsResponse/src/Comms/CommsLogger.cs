using System;

namespace Spring.Comms
{
    /// <summary>
    /// Where the comms layer reports what went wrong; lines go to the console.
    /// </summary>
    public class CommsLogger
    {
        public static readonly CommsLogger Instance = new CommsLogger();

        public void AddLog(string inMessage)
        {
            Console.WriteLine("SpringComms: " + inMessage);
        }
    }
}
