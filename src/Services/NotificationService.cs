/*
 * Routes a notification item to up to three drivers, chosen by the flags in a NotificationType.
 * Each flag is checked on its own. A combined value such as LogMessage plus PopUp therefore posts
 * to both the log and the pop-up drivers, each with its own PostNotificationRequest wrapping the
 * same item.
 */
using SolmeTor.Notification.Drivers;
using SolmeTor.Notification.Models;
using SolmeTor.Notification.Protocols;

namespace SolmeTor.Notification.Services
{
    public class NotificationService : INotificationService
    {
        #region Properties
        INotificationDriver LogDriver { get; set; }
        INotificationDriver ToastDriver { get; set; }
        INotificationDriver PopUpDriver { get; set; }
        #endregion Properties

        public NotificationService(INotificationDriver logDriver, INotificationDriver toastDriver = null,
            INotificationDriver popUpDriver = null)
        {
            LogDriver = logDriver;
            ToastDriver = toastDriver;
            PopUpDriver = popUpDriver;
        }

        public void Notify(NotificationItem item, NotificationType type)
        {
            // A flag set without a matching driver is skipped silently, and the item is not
            // checked here, so null handling is left to each driver.
            if (type.HasFlag(NotificationType.LogMessage) && LogDriver != null)
            {
                LogDriver.PostNotification(new PostNotificationRequest { Item = item });
            }

            if (type.HasFlag(NotificationType.NotificationToast) && ToastDriver != null)
            {
                ToastDriver.PostNotification(new PostNotificationRequest { Item = item });
            }

            if (type.HasFlag(NotificationType.PopUp) && PopUpDriver != null)
            {
                PopUpDriver.PostNotification(new PostNotificationRequest { Item = item });
            }
        }
    }

    public class NotificationService<TLogDriver, TToastDriver, TPopUpDriver> : NotificationService
        where TLogDriver : INotificationDriver, new()
        where TToastDriver : INotificationDriver, new()
        where TPopUpDriver : INotificationDriver, new()
    {
        /// <summary>
        /// For reference-type drivers the omitted defaults are null, so Notify skips those
        /// channels.
        /// </summary>
        public NotificationService(TLogDriver logDriver, TToastDriver toastDriver = default(TToastDriver),
            TPopUpDriver popUpDriver = default(TPopUpDriver))
            : base(logDriver, toastDriver, popUpDriver)
        { }
    }
}
