/*
 * Holds the text and optional exception of one notification, passed to each driver.
 */
using System;

namespace SolmeTor.Notification.Models
{
    public class NotificationItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public Exception Exception { get; set; }
        public string FullError { get; set; }
    }
}
