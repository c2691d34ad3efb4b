/*
 * Sends one item to whichever outputs the type flags select.
 */
using SolmeTor.Notification.Models;

namespace SolmeTor.Notification.Protocols
{
    public interface INotificationService
    {
        void Notify(NotificationItem item, NotificationType type);
    }
}
