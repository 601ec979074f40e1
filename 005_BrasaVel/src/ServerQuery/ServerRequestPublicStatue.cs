using System.Collections.Generic;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Results of finished server queries, waiting for the UI to read and remove them.
    /// </summary>
    public class ServerRequestPublicStatue
    {
        public static List<ServerResultsEntry> serversresults = new List<ServerResultsEntry>();
    }
}
