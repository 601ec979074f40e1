/*
 * Lists busy message kinds; Count equals the single kind before it (1).
 */
namespace TRC_Helper.BusyMessages
{
    public enum BusyMessageType : int
    {
        ControllerDisconnect,
        Count
    }
}
