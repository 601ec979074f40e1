namespace Spring.DataBinder
{
    /// <summary>
    /// Called on the game thread with the answer to a request: its response, or an
    /// ErrorDataPacket when it failed.
    /// </summary>
    public delegate void RequestProcessed(object inResponse);
}
