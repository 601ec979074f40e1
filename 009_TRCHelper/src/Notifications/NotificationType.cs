/*
 * Lists notification kinds with explicit values, Generic 0 and FriendNotOnSpringServer 1.
 */
namespace TRC_Helper.Notifications
{
    public enum NotificationType
    {
        Generic = 0,
        FriendNotOnSpringServer = 1,
    }
}
