namespace BrasaVel
{
    /// <summary>
    /// How a server query ended, as posted in ServerRequestPublicStatue.serversresults. NONE is
    /// success.
    /// </summary>
    public enum ServerCommunicationErrorType
    {
        NONE,
        NotFound,
        TimeOut,
        UnknownError,
        UID_CLAIMED,
        HTTP_ERROR_404,
        USER_NOT_FOUND,
        API_SCOPE_QUERY,
        ERROR_PARSING_USER_NAME,
        BAD_CONNECTION_TIMEOUT,
        BAD_CONNECTION_UNKNOWN,
        NO_INTERNET_CONNECTION,
        NO_SERVER_CONNECTION
    }
}
