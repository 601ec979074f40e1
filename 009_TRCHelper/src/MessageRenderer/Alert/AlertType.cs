/*
 * Lists alert kinds; None is pinned to 0, so it is the default value.
 */
namespace TRC_Helper.MessageRenderer.Alert
{
    public enum AlertType : int
    {
        None = 0,
        AccountConflict_PermaLock,
        TextBlock_BodyHeading,
        UpdateYourGame,
        SaveVersionFromFuture

    }
}
