using System;
using SolmeTor.Core.Foundation.Models;
using SolmeTor.Notification.Protocols;

namespace SolmeTor.Notification.Drivers
{
    /// <summary>
    /// One output for notifications; the result of each post is reported through DidPostNotification.
    /// </summary>
    public interface INotificationDriver
    {
        void PostNotification(PostNotificationRequest request);

        event EventHandler<ResultEventArgs<PostNotificationRequest, PostNotificationResult>> DidPostNotification;
    }
}
