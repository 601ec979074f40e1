/*
 * Lists message kinds; Count equals the five kinds before it.
 */
namespace TRC_Helper.MessageRenderer
{
    public enum MessageType
    {
        ControllerDisconnected,
        AccountConflictMobile,
        TextBlockWithContinueButton,
        UpdateYourGame,
        SaveVersionFromFuture,
        Count
    }
}
