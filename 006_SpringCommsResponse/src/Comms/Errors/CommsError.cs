namespace Spring.Comms.Errors
{
    /// <summary>
    /// Why a request failed; carried in ErrorDataPacket.MsgHeadStacks.
    /// </summary>
    public enum CommsError
    {
        NO_CONNECTION,
        TIMEOUT,
        SERVER_ERROR
    }
}
