namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Outcome of uploading promo codes to the server.
    /// </summary>
    public enum UploadCodeResult
    {
        FAILED,
        SUCCESS,
        Server_Timed_Out,
        Server_Duplicate
    }
}
