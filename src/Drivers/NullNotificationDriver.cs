/*
 * Accepts any notification and at once reports Success, acting as a driver that does nothing.
 */
using System;
using SolmeTor.Core.Extensions;
using SolmeTor.Core.Foundation.Models;
using SolmeTor.Notification.Protocols;

namespace SolmeTor.Notification.Drivers
{
    public class NullNotificationDriver : INotificationDriver
    {
        #region INotificationDriver
        public void PostNotification(PostNotificationRequest request)
        {
            // Nothing is checked: a null request or item still yields Success, and the request
            // goes as-is into the event args.
            DidPostNotification.Raise(this, new ResultEventArgs<PostNotificationRequest, PostNotificationResult>(request, new PostNotificationResult(ResultType.Success)));
        }

        public event EventHandler<ResultEventArgs<PostNotificationRequest, PostNotificationResult>> DidPostNotification;
        #endregion INotificationDriver
    }
}
