using System;

namespace SolmeTor.Notification.Models
{
    /// <summary>
    /// The outputs an item goes to; flags combine.
    /// </summary>
    [Flags]
    public enum NotificationType
    {
        LogMessage = 1,
        NotificationToast = 2,
        PopUp = 4
    }
}
