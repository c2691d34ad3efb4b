/*
 * Wraps the item a driver posts; the item may be null.
 */
using SolmeTor.Notification.Models;

namespace SolmeTor.Notification.Protocols
{
    public class PostNotificationRequest
    {
        public NotificationItem Item { get; set; }
    }
}
